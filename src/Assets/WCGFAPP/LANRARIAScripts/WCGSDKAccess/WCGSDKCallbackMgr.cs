/*
 * A lazily created singleton that maps serial numbers to callback dealers. regCallback hands out
 * serials starting at 1 and rising by one, so 0 stays free to mean no callback. popCallbackDealer
 * looks up a serial and returns null for 0 or for an unknown serial.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class WCGSDKCallbackMgr 
{
    private static WCGSDKCallbackMgr                _g_instance;

    private int                                                          _m_iSerialize;

    // key值为序列值
    private Dictionary<int, _IWCGSDKCallbackDealer>         _m_dicCallbackDic;


    public WCGSDKCallbackMgr()
    {
        _m_iSerialize = 1;
        _m_dicCallbackDic = new Dictionary<int, _IWCGSDKCallbackDealer>();
    }

    public static WCGSDKCallbackMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGSDKCallbackMgr();
            }

            return _g_instance;
        }

    }

    /// <summary>
    /// The post-increment returns the current value and then advances it, so the first call gives 1
    /// and the next gives 2.
    /// </summary>
    int _makeNewSerialize                                   { get { return _m_iSerialize++; } }

    public int regCallback(_IWCGSDKCallbackDealer _callback)
    {
        if (_callback == null)
        {
            return 0;
        }

        int iSerialize = _makeNewSerialize;
        _m_dicCallbackDic.Add(iSerialize, _callback);

        return iSerialize;
    }

    public _IWCGSDKCallbackDealer popCallbackDealer(int _callbackSerialize)
    {
        if (_callbackSerialize == 0)
        {
            return null;
        }

        if (!_m_dicCallbackDic.ContainsKey(_callbackSerialize))
        {
            return null;
        }

        return _m_dicCallbackDic[_callbackSerialize];
    }



}
