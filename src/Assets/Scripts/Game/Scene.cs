/*
 * Four scene identifiers; Init is value 0 and so the enum default.
 */
namespace Assets.Scripts.Game
{
    public enum Scene
    {
        Init,
        Main,
        Arcade,
        Tutorial,
    }
}
