/*
 * Fills the screen strips left and right of the play area with two darkened copies of a sprite
 * prefab. Start does anything only when the screen is wider in units than the play area; each
 * border is as wide as the whole excess width and as tall as the screen, scaled through
 * Helper.GetScaleForSize and parented under this object.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Data;
using UnityEngine;

namespace Assets.Scripts.Game
{
    class VisualBorderManager : MonoBehaviour
    {
        public SpriteRenderer VisualBorderPrefab;

        [Range(0f, 1f)]
        public float BorderDarken = 0.9f;

        public void Start()
        {
            //If the screen area has a greater width than the play area we need to create visual borders on the left and right.
            if (GlobalConstants.ScreenAreaInUnits.size.x > GlobalConstants.PlayArea.size.x)
            {
                // Camera background colour with each RGB channel multiplied by BorderDarken and
                // alpha forced opaque; at 0.9 a background of (0.5, 0.5, 0.5) becomes (0.45, 0.45,
                // 0.45).
                Color visualBorderColor =
                    new Color(
                        Camera.main.backgroundColor.r*BorderDarken,
                        Camera.main.backgroundColor.g*BorderDarken,
                        Camera.main.backgroundColor.b*BorderDarken,
                        1);
                var screenAreaWidth = GlobalConstants.ScreenAreaInUnits.size.x;
                {
                    var rightBorder = Instantiate(VisualBorderPrefab);
                    rightBorder.transform.SetParent(transform);
                    rightBorder.color = visualBorderColor;

                    var bounds = new Bounds()
                    {
                        size =
                            new Vector3(
                                screenAreaWidth - GlobalConstants.PlayArea.size.x,
                                GlobalConstants.ScreenAreaInUnits.size.y)
                    };

                    rightBorder.transform.localScale = Helper.GetScaleForSize(bounds.size, rightBorder);
                    // Centred one half-width to the right of the play area's right edge, so its
                    // left side touches that edge; with PlayArea.max.x 5 and a width of 2 the
                    // centre lands at x 6.
                    rightBorder.transform.position = new Vector3(
                        GlobalConstants.PlayArea.max.x + bounds.size.x/2,
                        GlobalConstants.ScreenAreaInUnits.center.y);

                }
                {
                    var leftBorder = Instantiate(VisualBorderPrefab);
                    leftBorder.transform.SetParent(transform);
                    leftBorder.color = visualBorderColor;

                    var bounds = new Bounds()
                    {
                        size =
                            new Vector3(
                                screenAreaWidth - GlobalConstants.PlayArea.size.x,
                                GlobalConstants.ScreenAreaInUnits.size.y)
                    };

                    leftBorder.transform.localScale = Helper.GetScaleForSize(bounds.size, leftBorder);
                    // Mirror of the right border: its right side touches PlayArea.min.x.
                    leftBorder.transform.position = new Vector3(
                        GlobalConstants.PlayArea.min.x - bounds.size.x / 2,
                        GlobalConstants.ScreenAreaInUnits.center.y);
                }
            }
        }
    }
}
