// Stand-in for LitJson (not served by the package registry): only what the scripts call, handing the
// work on to Newtonsoft.Json. Public fields and get-only properties are written; unreadable text throws.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LitJson
{
    /// <summary>
    /// LitJson's own JsonData is no Dictionary subclass.
    /// </summary>
    public class JsonData : Dictionary<string, object>
    {
    }

    public static class JsonMapper
    {
        public static string ToJson(object _obj)
        {
            return JsonConvert.SerializeObject(_obj);
        }

        public static T ToObject<T>(string _json)
        {
            return JsonConvert.DeserializeObject<T>(_json);
        }
    }
}
