// Stand-in for the Unity engine: the UI components, events, scene loading and the event system.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> _listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { _listeners.Add(call); }

        public void Invoke() { foreach (var call in _listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();

        internal override Component Clone()
        {
            var clone = (Button)base.Clone();
            clone.onClick = new Events.UnityEvent();
            return clone;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }

        public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        internal static bool pointerOverUI;

        public static EventSystem current { get; } = new EventSystem();

        public bool IsPointerOverGameObject() { return pointerOverUI; }

        /// <summary>
        /// Ignores pointerId and gives the one host flag for every pointer, unlike Unity, which
        /// checks the given pointer.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) { return pointerOverUI; }
    }
}
