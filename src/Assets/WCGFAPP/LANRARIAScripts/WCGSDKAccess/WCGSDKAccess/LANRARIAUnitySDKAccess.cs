/*
 * A scene component that receives SDK replies as JSON strings and forwards them to the access
 * manager for dispatch.
 */
using LitJson;
using UnityEngine;

public class LANRARIAUnitySDKAccess : MonoBehaviour
{
    public LANRARIAUnitySDKAccess()
    {
    }

    // return format: json
    public void connectSDKToUnity(string _jsonStr)
    {
        WCGSDKAccessMgr.instance.connectSDKToUnity(_jsonStr);
    }
}
