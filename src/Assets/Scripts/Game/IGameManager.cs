/*
 * Game manager contract; RetryButtonManager reads State and re-reads it on each StateChanged.
 */
using System;

namespace Assets.Scripts.Game
{
    interface IGameManager
    {
        event EventHandler StateChanged;
        event EventHandler<GameOverEventArgs> OnGameOver;

        Guid LevelID { get; }
        GameManagerState State { get; }
    }
}
