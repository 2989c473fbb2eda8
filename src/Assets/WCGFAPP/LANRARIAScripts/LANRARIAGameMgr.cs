/*
 * A lazily created singleton holding one multicast action that carries a language ID from SDK
 * replies to subscribed windows.
 */
using System;

public class LANRARIAGameMgr 
{
    private static LANRARIAGameMgr                _g_instance;

    public Action<int>                          onLanguageChg;

    public static LANRARIAGameMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new LANRARIAGameMgr();
            }

            return _g_instance;
        }
    }

}
