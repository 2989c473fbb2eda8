/*
 * On start, subscribes to the language-change action and sends the Launch event to the SDK. The
 * SDK's reply to that event delivers a language ID, which selects one of three tip windows. The
 * handler is removed on destroy so the singleton action no longer calls into a destroyed object.
 */
using UnityEngine;

public class LANRARIAGame : MonoBehaviour
{
    public GameObject englishTipGo;
    public GameObject russiaTipGo;
    public GameObject turkeyTipGo;
	// Use this for initialization
	void Start ()
    {
        // The subscription comes before the Launch send because the PC transport raises the action
        // synchronously inside that call.
        LANRARIAGameMgr.instance.onLanguageChg +=showWnd;
        WCGSDKAccessMgr.instance.connectUnityToSDK((byte)EWCGMainCommand.SubGame, (byte)EWCGSubGameCommand.Event_TestIndex,
                                                       new WCGSDK2GC_010_001_TestEventIndexOp(),
                                                       WCGGC2SDK_010_001_TestEventIndexOp.makeData(EWCGTestEventIndex.Launch));
	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    void OnDestroy()
    {
        LANRARIAGameMgr.instance.onLanguageChg -= showWnd;
    }

    public void showWnd(int languageID)
    {
        if (languageID == (int)EWCGSupportedLanguageList.Russian)
        {
            englishTipGo.SetActive(false);
            russiaTipGo.SetActive(true);
            turkeyTipGo.SetActive(false);
        }
        else if (languageID == (int)EWCGSupportedLanguageList.Turkey)
        {
            englishTipGo.SetActive(false);
            russiaTipGo.SetActive(false);
            turkeyTipGo.SetActive(true);
        }
        else
        {
            // Any ID other than Russian or Turkey, including the Chinese that the PC transport
            // sends, shows the English tip.
            englishTipGo.SetActive(true);
            russiaTipGo.SetActive(false);
            turkeyTipGo.SetActive(false);
        }

    }
}
