// Stand-in for the Android device behind Unity's AndroidJavaClass and AndroidJavaObject. An
// Intent keeps its action, type and extras; an activity started through the current activity is
// kept for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        public static readonly List<AndroidJavaObject> startedActivities = new List<AndroidJavaObject>();
        public readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public AndroidJavaObject(string className) { }

        public void Call(string methodName, params object[] args) { Call<AndroidJavaObject>(methodName, args); }

        public T Call<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "setAction": values["action"] = args[0]; break;
                case "setType": values["type"] = args[0]; break;
                case "putExtra": values[(string)args[0]] = args[1]; break;
                case "startActivity": startedActivities.Add((AndroidJavaObject)args[0]); break;
            }
            return (T)(object)this;
        }

        /// <summary>Frees the wrapper's Java reference; the stand-in holds none.</summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>
        {
            ["ACTION_SEND"] = "android.intent.action.SEND",
            ["EXTRA_TEXT"] = "android.intent.extra.TEXT",
            ["EXTRA_SUBJECT"] = "android.intent.extra.SUBJECT",
            ["currentActivity"] = new AndroidJavaObject("android.app.Activity"),
        };

        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) { return (T)statics[fieldName]; }
    }
}
