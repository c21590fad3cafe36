// Stand-in for the Unity engine: the built-in components, assets and attributes that the game uses.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public Color backgroundColor;

        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        public float aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Ignores perspective and camera rotation, which Unity's version takes into account.
            return transform.position + new Vector3(
                (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
                (position.y / Screen.height - 0.5f) * 2 * orthographicSize, position.z);
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    /// <summary>A blank placeholder image: only a name and its size in world units.</summary>
    public class Sprite : Object
    {
        public Bounds bounds = new Bounds(Vector3.zero, new Vector3(1, 1));
    }

    public class ParticleSystem : Component
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/NAME.json beside the program; null when there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            // Unlike Unity, which loads any asset type from built Resources, this only makes a
            // TextAsset from a .json file.
            var file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return System.IO.File.Exists(file) ? (T)(Object)new TextAsset { name = path, text = System.IO.File.ReadAllText(file) } : null;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
