/*
 * A lazily created singleton that picks a platform transport once and carries requests out and
 * replies back. connectUnityToSDK registers the caller's dealer with the callback manager. It then
 * wraps the main id, sub id, serial and payload into JSON and hands the result to the transport.
 * connectSDKToUnity parses the reply envelope, looks up the dealer by its serial and calls onFail
 * or onSuc. The serial number is the only link between a request and its reply.
 */
using System;
using LitJson;
using UnityEngine;


public class WCGSDKAccessMgr
{
    private WCGSDKAccessInterface       _m_wSDKAccessInterface;

    private static WCGSDKAccessMgr      _g_instance;

    public WCGSDKAccessMgr()
    {
        // 默认选用android接口
        _m_wSDKAccessInterface = new LANRARIAAndroidSDKAccess();
        // Android is the default transport. iPhone overrides it, and the listed desktop and editor
        // platforms use the PC transport, so any other platform keeps Android.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _m_wSDKAccessInterface = new WCGIOSSDKAccess();
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer
            || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer
            || Application.platform == RuntimePlatform.LinuxEditor || Application.platform == RuntimePlatform.LinuxPlayer)
        {
            _m_wSDKAccessInterface = new WCGPCSDKAccess();
        }
    }

    public static WCGSDKAccessMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGSDKAccessMgr();
            }

            return _g_instance;
        }
    }

    public void connectUnityToSDK(byte _mainId, byte _subId, _IWCGSDKCallbackDealer _callback, object _obj)
    {
        if (_m_wSDKAccessInterface != null)
        {
            // A serial of 0 means no callback, and replies carrying 0 are skipped without logging
            // in connectSDKToUnity.
            long iCallbackSerialize = 0;

            if (_callback != null)
            {
                // regCallback returns an int, which is widened to long here.
                iCallbackSerialize = WCGSDKCallbackMgr.instance.regCallback(_callback);
            }

            _m_wSDKAccessInterface.connectUnityToSDK(_makeRealData(_mainId, _subId, iCallbackSerialize, _obj));

        }
        else
        {
            Debug.LogError("WCGSDKAccessMgr _m_wSDKAccessInterface is null");
        }
    }

    public void connectSDKToUnity(string _jsonStr)
    {
        try
        {
            WCGSDKCallBackData root = JsonMapper.ToObject<WCGSDKCallBackData>(_jsonStr);

            if (root == null)
            {
                Debug.LogError("Get SDK Return Data Error! data: " + _jsonStr);
                return;
            }

            if (root.callback != 0)
            {
                _IWCGSDKCallbackDealer callback = WCGSDKCallbackMgr.instance.popCallbackDealer(root.callback);
                if (callback == null)
                {
                    Debug.LogError("Get Callback Dealer Error! data: " + _jsonStr);
                    return;
                }

                // Any nonzero errorcode, negative ones included, goes to onFail.
                if (root.errorcode != 0)
                {
                    callback.onFail(root.errorcode, root.data);
                }
                else
                {
                    callback.onSuc(root.data);
                }
            }
        }
        catch (Exception e)
        {
            // This catch receives both JSON parse errors and exceptions thrown from onSuc or
            // onFail, since those run inside the try.
            Debug.LogError("Get SDK Return Data Error! data: " + _jsonStr);

            Debug.LogError("Error Msg: " + e.Message);
        }


    }

    private String _makeRealData(byte _mainId, byte _subId, long _callbackSerialize, object _obj)
    {
        JsonData root = new JsonData();

        root["mainId"] = (int)_mainId;
        root["subId"] = (int)_subId;
        root["callback"] = _callbackSerialize;

        // 防止转json出错
        if (_obj == null)
        {
            // A null payload becomes the JSON text of an empty string, which is two quote
            // characters.
            root["data"] = JsonMapper.ToJson(String.Empty); 
        }
        else
        {
            // The data is JSON text stored as a string, so the final output nests it as an escaped
            // string, for example "data":"{\"eventIndex\":0,...}", not as an object.
            root["data"] = JsonMapper.ToJson(_obj);
        }


        return JsonMapper.ToJson(root);
    }
}
