/// <summary>
/// Reply envelope: a nonzero errorcode means failure, callback holds the registration serial, and
/// data holds the payload.
/// </summary>
public class WCGSDKCallBackData  { 
    public int errorcode;
    public int callback;
    public string data;
}
