/*
 * Per-level state that LevelButton.Initialize maps to sprites, lock icon and text colour.
 */
namespace Assets.Scripts.Data
{
    enum LevelState
    {
        Complete,
        Incomplete,
        Locked
    }
}
