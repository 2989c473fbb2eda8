/*
 * Desktop and editor transport that ignores the request and at once raises the language-change
 * action with Chinese, inside the send call.
 */
using UnityEngine;
using LitJson;

public class WCGPCSDKAccess : MonoBehaviour, WCGSDKAccessInterface
{
    public WCGPCSDKAccess()
    {

    }

    public void connectUnityToSDK(string _jsonStr)
    {
        if (LANRARIAGameMgr.instance.onLanguageChg != null)
        {
            LANRARIAGameMgr.instance.onLanguageChg((int)EWCGSupportedLanguageList.Chinese);
        }
    }
}
