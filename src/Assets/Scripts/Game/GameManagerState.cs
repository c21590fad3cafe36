/*
 * States read by RetryButtonManager, which shows its content only while Playing.
 */
namespace Assets.Scripts.Game
{
    enum GameManagerState
    {
        Idle,
        Playing,
        GameOver
    }
}
