// Stand-in for the Unity engine: the host surface that Unity does not have. It registers scenes, runs
// frames in Unity's order of events, sets input and describes the active objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal class Repeat
        {
            public MonoBehaviour Target;
            public string Method;
            public float Next, Rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        internal static string pendingScene, activeScene = "";
        private static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        private static bool _building;
        private static float _fixedTime;

        public static event Action<string> SceneLoaded;

        public static void RegisterScene(string name, Action build) { Scenes[name] = build; }

        /// <summary>Destroys every object and forgets scenes, time and input.</summary>
        public static void Reset()
        {
            objects.Where(go => go.transform.parent is null).ToList().ForEach(DestroyNow);
            objects.Clear();
            invokes.Clear();
            Scenes.Clear();
            SceneLoaded = null;
            pendingScene = null;
            activeScene = "";
            destroyQueue.Clear();
            Time.time = _fixedTime = 0;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Screen.width = 1280;
            Screen.height = 720;
            Release();
        }

        /// <summary>Takes an object and its children out of every scene, as a prefab asset.</summary>
        public static T Prefab<T>(T prefab) where T : Object
        {
            var go = prefab as GameObject ?? ((Component)(Object)prefab).gameObject;
            foreach (var part in Walk(go, false)) objects.Remove(part);
            return prefab;
        }

        public static void Press(Vector2 position, bool overUI = false)
        {
            EventSystem.pointerOverUI = overUI;
            // Unlike Unity, where touches also drive the mouse input by default, a press on a
            // phone platform here only adds a touch and leaves the mouse state as it was.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                Input.touches.Add(new Touch { fingerId = Input.touches.Count, position = position, phase = TouchPhase.Began });
            else
            {
                Input.mouseHeld = true;
                Input.mousePosition = position;
            }
        }

        public static void Release()
        {
            Input.mouseHeld = false;
            Input.touches.Clear();
        }

        /// <summary>The trigger collider of one object meets the collider of another.</summary>
        public static void Trigger(GameObject trigger, GameObject other)
        {
            // Only the trigger object's components get OnTriggerEnter2D here, while Unity sends
            // the message to the scripts on both objects.
            foreach (var component in trigger.components.ToList())
                Call(component, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
        }

        public static void Frame(float deltaTime = 1 / 60f)
        {
            if (pendingScene != null) LoadScene();
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var component in LiveComponents().Where(c => !c.started))
                if (component.live)
                {
                    component.started = true;
                    Call(component, "Start");
                }
            // Inside FixedUpdate, Time.time and Time.deltaTime keep the frame's values here,
            // whereas Unity reports the fixed-step time and fixedDeltaTime there.
            for (; _fixedTime + Time.fixedDeltaTime <= Time.time; _fixedTime += Time.fixedDeltaTime)
                Each("FixedUpdate");
            Each("Update");
            foreach (var repeat in invokes.ToList())
                for (; repeat.Next <= Time.time && invokes.Contains(repeat); repeat.Next += repeat.Rate)
                    Call(repeat.Target, repeat.Method);
            Input.mouseWasHeld = Input.mouseHeld;
            for (var i = 0; i < Input.touches.Count; i++)
                Input.touches[i] = new Touch { fingerId = Input.touches[i].fingerId, position = Input.touches[i].position, phase = TouchPhase.Stationary };
            foreach (var go in destroyQueue.ToList()) DestroyNow(go);
            destroyQueue.Clear();
        }

        public static void Frames(float seconds)
        {
            for (var i = 0; i < Math.Round(seconds * 60); i++) Frame();
        }

        /// <summary>One line for each active object: its path and what it shows.</summary>
        public static IEnumerable<string> Describe()
        {
            foreach (var go in ActiveObjects())
            {
                var parts = new List<string>();
                var text = go.GetComponent<UI.Text>();
                var graphic = go.GetComponent<UI.Graphic>();
                var spriteRenderer = go.GetComponent<SpriteRenderer>();
                var sprite = go.GetComponent<UI.Image>()?.sprite ?? spriteRenderer?.sprite;
                var colour = graphic != null ? graphic.color : spriteRenderer != null ? spriteRenderer.color : Color.white;
                var alpha = go.GetComponent<CanvasGroup>()?.alpha ?? 1;
                var t = (RectTransform)go.transform;
                if (text != null) parts.Add("text \"" + text.text + "\"");
                if (colour != Color.white) parts.Add("colour " + colour);
                if (sprite != null) parts.Add("sprite " + sprite.name);
                if (alpha != 1) parts.Add("alpha " + Number(alpha));
                if (t.sizeDelta != Vector2.zero) parts.Add("size " + t.sizeDelta);
                if (t.position != Vector3.zero) parts.Add("position " + t.position);
                if (t.eulerAngles.z != 0) parts.Add("rotation " + Number(t.eulerAngles.z % 360));
                if (t.localScale != Vector3.one) parts.Add("scale " + t.localScale);
                var path = go.name;
                for (var p = t.parent; p is not null; p = p.parent) path = p.gameObject.name + "/" + path;
                yield return path + (parts.Count > 0 ? ": " + string.Join(", ", parts) : "");
            }
        }

        internal static string Number(float value) { return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture); }

        public static List<GameObject> ActiveObjects()
        {
            return objects.Where(go => go.transform.parent is null).SelectMany(go => Walk(go, true)).ToList();
        }

        internal static List<GameObject> Walk(GameObject go, bool activeOnly)
        {
            var list = new List<GameObject>();
            if (activeOnly && !go.activeSelf) return list;
            list.Add(go);
            foreach (Transform child in go.transform) list.AddRange(Walk(child.gameObject, activeOnly));
            return list;
        }

        private static void Each(string method)
        {
            foreach (var component in LiveComponents().Where(c => c.started))
                if (component.live) Call(component, method);
        }

        private static List<Component> LiveComponents()
        {
            return ActiveObjects().SelectMany(go => go.components).Where(c => c.live).ToList();
        }

        internal static void Refresh(GameObject go)
        {
            foreach (var part in Walk(go, false))
                foreach (var component in part.components.ToList()) Refresh(component);
        }

        /// <summary>Awake on first activation, then OnEnable or OnDisable as the component goes live or not.</summary>
        internal static void Refresh(Component component)
        {
            var go = component.gameObject;
            if (_building || component.destroyed || !objects.Contains(go.transform.root.gameObject)) return;
            var active = go.activeInHierarchy;
            if (active && !component.awoken)
            {
                component.awoken = true;
                Call(component, "Awake");
            }
            var live = active && (!(component is Behaviour behaviour) || behaviour.enabled);
            if (live == component.live) return;
            component.live = live;
            Call(component, live ? "OnEnable" : "OnDisable");
        }

        private static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var part in Walk(go, false))
            {
                foreach (var component in part.components.Where(c => c.live).ToList())
                {
                    component.live = false;
                    // Destroyed components get OnDisable but never OnDestroy here, unlike Unity,
                    // which also calls OnDestroy.
                    Call(component, "OnDisable");
                }
                foreach (var component in part.components) component.destroyed = true;
                part.destroyed = true;
                objects.Remove(part);
            }
            go.transform.SetParent(null);
        }

        private static void LoadScene()
        {
            var name = pendingScene;
            pendingScene = null;
            objects.Where(go => go.transform.parent is null && !go.kept).ToList().ForEach(DestroyNow);
            activeScene = name;
            var before = objects.ToList();
            _building = true;
            try { Scenes[name](); }
            finally { _building = false; }
            if (SceneLoaded != null) SceneLoaded(name);
            foreach (var go in objects.Except(before).Where(go => go.transform.parent is null).ToList()) Refresh(go);
        }

        private static void Call(Component component, string method, params object[] args)
        {
            var info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
                info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
