/*
 * Contract with Activate taking an untyped object and a parameterless Deactivate.
 */
namespace Assets.Scripts.Common
{
    public interface IState
    {
        void Activate(object obj);
        void Deactivate();
    }
}
