/*
 * Android transport that passes the JSON request string to a connectUnityToSDK method on the
 * current Unity player activity through JNI.
 */
using LitJson;
using UnityEngine;

public class LANRARIAAndroidSDKAccess : WCGSDKAccessInterface
{
    public LANRARIAAndroidSDKAccess()
    {

    }

    public void connectUnityToSDK(string _jsonStr)
    {
        // A null or empty string is only logged, and the call still goes on to the activity.
        if (_jsonStr == null || _jsonStr.Length < 1)
        {
            Debug.LogError(" connectUnityToSDK _jsonStr is null");
        }

        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("connectUnityToSDK",_jsonStr);
            }
        }

    }
}
