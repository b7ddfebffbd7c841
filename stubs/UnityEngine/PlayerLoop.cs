// Stand-in for the Unity player's frame loop, Time and Input. PlayerLoop.Frame is the host's call
// that Unity itself would make: one frame of a given length with the keys pressed in it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, float due)> doomed = new List<(Object, float)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
            public bool endOfFrame;
        }

        /// <summary>
        /// Runs one frame: Start where due, Update, due Invokes and coroutines, LateUpdate, OnGUI,
        /// end-of-frame coroutines, then removes what Destroy made due.
        /// </summary>
        public static void Frame(float deltaTime, params string[] keysDown)
        {
            Input.keysDown = keysDown;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Running())
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Each("Update");
            foreach (var i in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(i);
                if (!i.owner.destroyed) Call(i.owner, i.method);
            }
            Resume(false);
            Each("LateUpdate");
            GUI.drawn.Clear();
            Each("OnGUI");
            Resume(true);
            foreach (var d in doomed.Where(d => d.due <= Time.time).ToList())
            {
                doomed.Remove(d);
                Kill(d.obj);
            }
            Input.keysDown = new string[0];
        }

        /// <summary>
        /// Ends the running game as closing the app does: every object is destroyed (OnDestroy is
        /// sent), time and volume are restored, and PlayerPrefs is read again from its file.
        /// </summary>
        public static void Quit()
        {
            // OnApplicationQuit is never sent here, unlike Unity, which sends it before objects
            // are destroyed.
            foreach (GameObject go in objects.ToList()) Kill(go);
            invokes.Clear();
            routines.Clear();
            doomed.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            SceneManager.Reset();
            PlayerPrefs.Reload();
        }

        static List<MonoBehaviour> Running()
        {
            return objects.Where(o => o.active && !o.destroyed).SelectMany(o => o.components).OfType<MonoBehaviour>()
                .Where(b => b.enabled && !b.destroyed).ToList();
        }

        static void Each(string method)
        {
            foreach (MonoBehaviour b in Running())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.active) Call(b, method);
        }

        internal static void Call(Component target, string method, object value = null)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                // The exception ends the frame here, while Unity logs it and goes on with the
                // other scripts.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
            r.due = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (Routine r in routines.Where(r => r.endOfFrame == endOfFrame && r.due <= Time.time).ToList())
                if (routines.Contains(r)) Step(r);
        }

        internal static void StopCoroutines(GameObject go)
        {
            routines.RemoveAll(r => r.owner.gameObject == (object)go);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj != null) doomed.Add((obj, Time.time + t));
        }

        internal static void Kill(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Component c in go.components.ToList()) Kill(c);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
                c.gameObject.components.Remove(c);
                invokes.RemoveAll(i => i.owner == (object)c);
                routines.RemoveAll(r => r.owner == (object)c);
            }
            obj.destroyed = true;
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
        public static float time;
    }

    public static class Input
    {
        internal static string[] keysDown = new string[0];
        /// <summary>
        /// An unknown key name gives false here, while Unity throws ArgumentException.
        /// </summary>
        public static bool GetKeyDown(string name) { return Array.IndexOf(keysDown, name) >= 0; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }
}
