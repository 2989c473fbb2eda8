// Stand-in for the Unity engine (not rebuilt here): only the members that the scripts and the host
// (example/) call. The Java bridge works only on Android; a Java class reached through
// AndroidJavaClass is the C# class of the same full name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer,
        WindowsEditor,
        OSXPlayer,
        OSXEditor,
        LinuxPlayer,
        LinuxEditor,
        IPhonePlayer,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// Unity's Application.platform is read-only. Here it can be set, and it starts as Android.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
    }

    public static class Debug
    {
        public static void LogError(object _message)
        {
            Console.Error.WriteLine(_message);
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject
    {
        private static List<GameObject>     _g_objects = new List<GameObject>();

        private List<object>                _m_components = new List<object>();

        public GameObject(string _name)
        {
            name = _name;
            _g_objects.Add(this);
        }

        public string name { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is called; only the flag changes.
        /// </summary>
        public void SetActive(bool _value)
        {
            activeSelf = _value;
        }

        public T GetComponent<T>()
        {
            return _m_components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unlike Unity, which calls Awake on the new component at once, this stub only creates the
        /// component and links it.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            _m_components.Add(component);
            return component;
        }

        /// <summary>
        /// Unity's Find skips inactive objects, but this stub returns the first object of that name
        /// even when it is inactive.
        /// </summary>
        public static GameObject Find(string _name)
        {
            return _g_objects.FirstOrDefault(_go => _go.name == _name);
        }

        // calls the method of that name on every component, private ones too
        public void SendMessage(string _methodName, object _value = null)
        {
            foreach (object component in _m_components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { _value });
            }
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        private object                      _m_object;

        internal AndroidJavaObject(object _object)
        {
            _m_object = _object;
        }

        public void Call(string _methodName, params object[] _args)
        {
            _m_object.GetType().GetMethod(_methodName).Invoke(_m_object, _args);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private Type                        _m_class;

        public AndroidJavaClass(string _className) : base(null)
        {
            // as in Unity, the Java bridge is there only on Android
            if (Application.platform != RuntimePlatform.Android)
            {
                throw new Exception("JNI: Unknown platform");
            }
            _m_class = Type.GetType(_className);
        }

        public T GetStatic<T>(string _fieldName)
        {
            return (T)(object)new AndroidJavaObject(_m_class.GetField(_fieldName).GetValue(null));
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action                      _m_listeners;

        public void AddListener(Action _call)
        {
            _m_listeners += _call;
        }

        public void Invoke()
        {
            _m_listeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
