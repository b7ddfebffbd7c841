// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only what the game's scripts and their host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Unity's null: a destroyed object compares equal to null and converts to false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { PlayerLoop.Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.scene = SceneManager.DontDestroyOnLoadScene;
        }

        /// <summary>
        /// Copies a GameObject with its components; references inside the copy that point at the
        /// original or its components are pointed at the copy, as Unity does.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied in this stub, since a component passed as original
            // fails the cast. Unity copies the component's whole object instead.
            GameObject source = (GameObject)(Object)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.components.Clear();
            var map = new Dictionary<Object, Object> { [source] = copy };
            foreach (Component c in source.components)
            {
                // This is a shallow copy: lists and other reference fields stay shared with the
                // original, where Unity gives the copy its own serialized values.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour m) m.awoken = m.started = false;
                map[c] = k;
                copy.components.Add(k);
            }
            foreach (Component k in copy.components)
                for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(k) is Object o && map.TryGetValue(o, out Object mapped))
                            f.SetValue(k, mapped);
            copy.transform = (Transform)map[source.transform];
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.active = source.active;
            if (copy.active) copy.AwakeAll();
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal string scene;
        internal bool active = true;
        /// <summary>
        /// Any string is accepted here, while Unity throws when a tag not defined in the project is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; internal set; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            scene = SceneManager.loadingScene ?? SceneManager.GetActiveScene().name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// Deactivating stops the object's coroutines and resets its Animator's parameters;
        /// activating wakes behaviours added while it was inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent on either change, unlike Unity.
            if (active == value) return;
            active = value;
            if (value)
            {
                AwakeAll();
                return;
            }
            PlayerLoop.StopCoroutines(this);
            foreach (Component c in components)
                if (c is Animator a) a.parameters.Clear();
        }

        internal void AwakeAll()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m && !m.awoken && !m.destroyed)
                {
                    m.awoken = true;
                    PlayerLoop.Call(m, "Awake");
                }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T found) return found;
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (active) AwakeAll();
            return c;
        }

        /// <summary>Calls the named method on every script of an active object, with value if it takes one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!active || destroyed) return;
            foreach (Component c in components.ToArray())
                if (!c.destroyed) PlayerLoop.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) { PlayerLoop.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { PlayerLoop.invokes.Add((this, methodName, Time.time + time)); }
        public void CancelInvoke(string methodName) { PlayerLoop.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        /// <summary>Moves in the object's own axes, as Space.Self does.</summary>
        public void Translate(Vector3 translation) { position = position + rotation * translation; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
