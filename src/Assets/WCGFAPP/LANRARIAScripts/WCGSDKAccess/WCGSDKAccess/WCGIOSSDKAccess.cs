/*
 * iOS transport that checks the request and logs when it is null or empty.
 */
using UnityEngine;
using LitJson;

public class WCGIOSSDKAccess : WCGSDKAccessInterface
{
    public WCGIOSSDKAccess()
    {
    }

    public void connectUnityToSDK(string _jsonStr)
    {
        if (_jsonStr == null || _jsonStr.Length < 1)
        {
            Debug.LogError(" connectUnityToSDK _jsonStr is null");
        }
    }
}
