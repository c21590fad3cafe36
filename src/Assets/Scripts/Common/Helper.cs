using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scripts.Common
{
    static class Helper
    {
        public static bool IsOnAndroid()
        {
            return Application.platform == RuntimePlatform.Android;
        }

        public static bool IsOnIOS()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public static bool IsOnDesktopPlatform()
        {
            return !IsOnAndroid() && !IsOnIOS();
        }

        public static bool IsPointerOverUI()
        {
            return EventSystem.current.IsPointerOverGameObject();
        }

        public static bool IsTouchOverUI(Touch touch)
        {
            return EventSystem.current.IsPointerOverGameObject(touch.fingerId);
        }

        /// <summary>
        /// The local scale that gives the renderer's sprite the wanted size in world units.
        /// </summary>
        public static Vector3 GetScaleForSize(Vector3 size, SpriteRenderer spriteRenderer)
        {
            var spriteSize = spriteRenderer.sprite.bounds.size;
            return new Vector3(size.x / spriteSize.x, size.y / spriteSize.y, 1);
        }

        /// <summary>
        /// The first component of the object that implements T, or null when there is none.
        /// </summary>
        public static T GetInterface<T>(this GameObject gameObject) where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }
}
