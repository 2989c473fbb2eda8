/// <summary>
/// Platform transport that takes one serialized JSON request.
/// </summary>
public interface WCGSDKAccessInterface
{
    void connectUnityToSDK(string _jsonStr);
}
