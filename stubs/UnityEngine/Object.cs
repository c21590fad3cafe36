// Stand-in for the Unity engine (not Unity itself): objects, components and the hierarchy, with only
// the members that the game and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
#pragma warning disable 660, 661
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null) return b.destroyed;
            return b is null && a.destroyed;
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        /// <summary>
        /// Takes only a GameObject, while Unity's Destroy accepts any Object, such as a single
        /// component, plus an optional delay.
        /// </summary>
        public static void Destroy(GameObject obj) { Host.destroyQueue.Add(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            // Marks the root even when given a child, whereas Unity applies DontDestroyOnLoad only
            // to root objects.
            var go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.kept = true;
        }

        /// <summary>Copies the object's whole hierarchy; fields pointing inside it point at the copy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(source, null, map);
            copy.name += "(Clone)";
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                                                         System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(component, mapped);
            Host.Refresh(copy);
            return (T)map[original];
        }

        private static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)source.transform).sizeDelta;
            copy.transform.SetParent(parent);
            foreach (var component in source.components.Skip(1))
            {
                var clone = component.Clone();
                map[component] = clone;
                copy.components.Add(clone);
            }
            foreach (Transform child in source.transform)
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }
    }
#pragma warning restore 660, 661

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            Host.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Refresh(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Host.Refresh(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T GetComponentInChildren<T>()
        {
            // Includes inactive descendants, unlike Unity's GetComponentInChildren, which by
            // default skips inactive objects.
            return Host.Walk(this, false).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string value) { return tag == value; }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that was never defined gives an empty result here, where Unity throws.
            return Host.ActiveObjects().Where(go => go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started, live;

        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public bool CompareTag(string value) { return gameObject.CompareTag(value); }

        internal virtual Component Clone()
        {
            // MemberwiseClone copies every field, private and non-serialized ones included, and
            // shares reference-type values that are not Objects, while Unity's Instantiate copies
            // only serialized fields.
            var clone = (Component)MemberwiseClone();
            clone.awoken = clone.started = clone.live = false;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; Host.Refresh(this); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Repeat { Target = this, Method = methodName, Next = Time.time + time, Rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Host.invokes.RemoveAll(repeat => repeat.Target == this && repeat.Method == methodName);
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        public Transform root { get { return parent is null ? this : parent.root; } }

        // Positions are world positions here: moving a parent does not move its children.
        public void SetParent(Transform value)
        {
            if (parent is not null) parent.children.Remove(this);
            parent = value;
            if (value is not null) value.children.Add(this);
        }

        public void SetAsFirstSibling()
        {
            parent.children.Remove(this);
            parent.children.Insert(0, this);
        }

        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    // Every object's transform is a RectTransform here.
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
