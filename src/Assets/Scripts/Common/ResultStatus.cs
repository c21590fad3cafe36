/*
 * Four-state outcome; None is value 0, so it is what an unset field holds.
 */
namespace Assets.Scripts.Common
{
    public enum ResultStatus
    {
        None,
        Success,
        Failure,
        Cancelled
    }
}
