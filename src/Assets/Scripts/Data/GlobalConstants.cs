using UnityEngine;

namespace Assets.Scripts.Data
{
    static class GlobalConstants
    {
        public const string GameManagerTag = "GameManager";

        /// <summary>
        /// The area that levels are laid out in, in world units.
        /// </summary>
        public static readonly Bounds PlayArea = new Bounds(Vector3.zero, new Vector3(5.625f, 10));

        /// <summary>
        /// The area that the main camera sees, in world units.
        /// </summary>
        public static Bounds ScreenAreaInUnits
        {
            get
            {
                var camera = Camera.main;
                var height = camera.orthographicSize * 2;
                var position = camera.transform.position;
                return new Bounds(new Vector3(position.x, position.y), new Vector3(height * camera.aspect, height));
            }
        }

        // Settings: the pages that GameHelper opens.
        public static string FacebookPageUrl = "https://www.facebook.com/";
        public static string AppRateUrl = "https://play.google.com/store/apps";
        public static string TwitterUrl = "https://twitter.com/";
        public static string SupportEmailUrl = "mailto:support@example.com";
        public static string DeveloperSiteUrl = "https://example.com/";
        public static string ShareUrl = "https://twitter.com/intent/tweet?text=";
    }
}
