/*
 * A Unity component that reports the email-entry flow to the SDK when its button is clicked. It
 * first sends an InputEmail event, then a ClickOK event carrying the typed text. A format check
 * then chooses between an EmailSuccess and an EmailError event. On failure it also hides its own
 * object and shows the error object. Each report registers a fresh callback dealer with the access
 * manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LANRARIAEmailTip : MonoBehaviour
{
    public GameObject buttonGo;
    public GameObject textGo;
    public GameObject errGo;
	// Use this for initialization
	void Start ()
    {
        Button btn = buttonGo.GetComponent<Button>();
        // If the button object has no Button component, the listener is never attached and clicks
        // do nothing.
        if ( null == btn)
            return;
        btn.onClick.AddListener(onClickButton);
    }
	
	// Update is called once per frame
	void Update ()
    {

	}

    private void onClickButton()
    {
        WCGSDKAccessMgr.instance.connectUnityToSDK((byte)EWCGMainCommand.SubGame, (byte)EWCGSubGameCommand.Event_TestIndex,
                                                       new WCGSDK2GC_010_001_TestEventIndexOp(),
                                                       WCGGC2SDK_010_001_TestEventIndexOp.makeData(EWCGTestEventIndex.InputEmail));

       // The text is read after the InputEmail event is sent, and the same string goes out with
       // ClickOK and with the result event.
       string sText =  textGo.GetComponent<Text>().text;

       WCGSDKAccessMgr.instance.connectUnityToSDK((byte)EWCGMainCommand.SubGame, (byte)EWCGSubGameCommand.Event_TestIndex,
                                                       new WCGSDK2GC_010_001_TestEventIndexOp(),
                                                       WCGGC2SDK_010_001_TestEventIndexOp.makeData(EWCGTestEventIndex.ClickOK,sText));

       if (IsEmail(sText))
       {
           WCGSDKAccessMgr.instance.connectUnityToSDK((byte)EWCGMainCommand.SubGame, (byte)EWCGSubGameCommand.Event_TestIndex,
                                                          new WCGSDK2GC_010_001_TestEventIndexOp(),
                                                          WCGGC2SDK_010_001_TestEventIndexOp.makeData(EWCGTestEventIndex.EmailSuccess,sText));
       }
       else
       {
           // Hiding this object and showing errGo hands control to the error tip, and
           // LANRARIAErrTip reverses this pair.
           gameObject.SetActive(false);
           errGo.SetActive(true);

           WCGSDKAccessMgr.instance.connectUnityToSDK((byte)EWCGMainCommand.SubGame, (byte)EWCGSubGameCommand.Event_TestIndex,
                                                          new WCGSDK2GC_010_001_TestEventIndexOp(),
                                                          WCGGC2SDK_010_001_TestEventIndexOp.makeData(EWCGTestEventIndex.EmailError,sText));
       }
    }

    public static bool IsEmail(string email) //邮箱格式验证
    {
        int atCount = email.Length - email.Replace("@", string.Empty).Length;
        int dotCount = email.Length - email.Replace(".", string.Empty).Length;
        int lastIndex = email.Length - 1;
        int atIndex = email.IndexOf("@");
        int lastDotIndex = email.LastIndexOf(".");

        if (atCount == 1 && dotCount > 0 && atIndex > 0 && lastDotIndex > atIndex && lastDotIndex < lastIndex)
        {
            // Rejects a dot that directly follows the '@', as in "a@.c" where 2 - 1 = 1; only the
            // last dot is checked.
            return (lastDotIndex - atIndex) != 1;
        }
        return false;
    }
}
