/// <summary>
/// Receives an SDK reply: onSuc with the data, or onFail with an error code and data.
/// </summary>
public interface _IWCGSDKCallbackDealer
{
    void onSuc(string _res);

    void onFail(int _errCode, string _res);

}
