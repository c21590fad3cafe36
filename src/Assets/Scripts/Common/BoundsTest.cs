/*
 * Defines three named cases, center, onScreen and offScreen, with no behavior attached.
 */
namespace Assets.Scripts.Common
{
    public enum BoundsTest
    {
        center,
        onScreen,
        offScreen
    }
}
