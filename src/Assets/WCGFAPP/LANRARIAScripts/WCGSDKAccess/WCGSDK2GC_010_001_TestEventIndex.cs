/*
 * Callback dealer for the test-event command. On success it parses the reply data into an event
 * index and a language. Only for a Launch reply does it raise the language-change action, and
 * failures are ignored.
 */
using LitJson;

public class WCGSDK2GC_010_001_TestEventIndexOp : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_010_001_TestEventIndexOp()
    {
    }

    public void onFail(int _errCode, string _res)
    {

    }

    public void onSuc(string _res)
    {
        WCGSDKData root = JsonMapper.ToObject<WCGSDKData>(_res);
        if (root.eventIndex == (int)EWCGTestEventIndex.Launch)
        {
            if (LANRARIAGameMgr.instance.onLanguageChg != null)
            {
                LANRARIAGameMgr.instance.onLanguageChg(root.language);
            }
        }

    }
}

public class WCGSDKData
{
    public int eventIndex;
    public int language;
}
