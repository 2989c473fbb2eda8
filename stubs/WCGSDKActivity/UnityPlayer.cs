// Stand-in for the Android activity that carries the WCG SDK (Java, outside this project), reached as
// UnityPlayer.currentActivity. It prints each request and answers as the SDK does, through
// UnitySendMessage to the scene object named unityObjectName, with the device's language.
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static WCGSDKActivity currentActivity = new WCGSDKActivity();

        /// <summary>
        /// Delivers at once, unlike Unity, which queues the message for its main thread.
        /// </summary>
        public static void UnitySendMessage(string _objectName, string _methodName, string _message)
        {
            GameObject.Find(_objectName).SendMessage(_methodName, _message);
        }
    }

    public class WCGSDKActivity
    {
        // the scene object that holds LANRARIAUnitySDKAccess
        public const string unityObjectName = "WCGSDK";

        public void connectUnityToSDK(string _jsonStr)
        {
            JObject request = JObject.Parse(_jsonStr);
            JObject op = JObject.Parse((string)request["data"]);
            string email = (string)op["email"];
            Console.WriteLine("SDK: main " + request["mainId"] + ", sub " + request["subId"] + ", " + (EWCGTestEventIndex)(int)op["eventIndex"] + (string.IsNullOrEmpty(email) ? "" : " " + email));

            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            EWCGSupportedLanguageList languageId = language == "ru" ? EWCGSupportedLanguageList.Russian
                                                 : language == "tr" ? EWCGSupportedLanguageList.Turkey
                                                 : language == "zh" ? EWCGSupportedLanguageList.Chinese
                                                 : EWCGSupportedLanguageList.English;
            JObject data = new JObject { ["eventIndex"] = op["eventIndex"], ["language"] = (int)languageId };
            JObject answer = new JObject { ["errorcode"] = 0, ["callback"] = request["callback"], ["data"] = data.ToString(Formatting.None) };
            UnityPlayer.UnitySendMessage(unityObjectName, "connectSDKToUnity", answer.ToString(Formatting.None));
        }
    }
}
