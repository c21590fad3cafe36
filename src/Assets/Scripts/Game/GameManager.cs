/*
 * Runs one level as a state machine: Idle, then Playing on the first press, then GameOver. While
 * playing, each Update compares the number of objects tagged Circle with the count taken in Start,
 * and a drop ends the level as lost. A release while playing ends it as passed and records the
 * level as completed on disk. Each state change raises StateChanged, and the end raises OnGameOver
 * with the outcome.
 */
using System;
using Assets.Scripts.Data;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Game
{
    /// <summary>
    /// Runs one level: a press starts it, a shattered circle loses it and a release with every
    /// circle whole passes it.
    /// </summary>
    [RequireComponent(typeof(PressDetector))]
    class GameManager : MonoBehaviour, IGameManager
    {
        /// <summary>
        /// Scenes tags each circle with this same string.
        /// </summary>
        private const string CircleTag = "Circle";

        public event EventHandler StateChanged;
        public event EventHandler<GameOverEventArgs> OnGameOver;

        public Guid LevelID { get; private set; }
        public GameManagerState State { get; private set; }

        private PressDetector _pressDetector;
        private int _circleCount;

        public void Awake()
        {
            // level scenes are named by their level's Guid
            LevelID = new Guid(SceneManager.GetActiveScene().name);

            _pressDetector = GetComponent<PressDetector>();
            // Only the first press while Idle starts play. A release before any press comes while
            // Idle and is ignored.
            _pressDetector.OnPress += (sender, args) =>
            {
                if (State == GameManagerState.Idle)
                    SetState(GameManagerState.Playing);
            };
            _pressDetector.OnRelease += (sender, args) =>
            {
                if (State == GameManagerState.Playing)
                    EndLevel(true);
            };
        }

        public void Start()
        {
            // The count is taken in Start, once the scene's objects exist. Any later drop below it
            // means a circle is gone.
            _circleCount = GameObject.FindGameObjectsWithTag(CircleTag).Length;
        }

        public void Update()
        {
            // a circle shattered by the saw blade is gone
            if (State == GameManagerState.Playing && GameObject.FindGameObjectsWithTag(CircleTag).Length < _circleCount)
                EndLevel(false);
        }

        private void EndLevel(bool isLevelPassed)
        {
            // After this, the state is GameOver, which makes both press handlers ignore later
            // events as well.
            _pressDetector.enabled = false;

            if (isLevelPassed)
            {
                var playerData = PlayerManager.Instance.GetPlayerDataFromDisk();
                // Replaying a level that was already passed leaves the file untouched.
                if (!playerData.CompletedLevels.Contains(LevelID))
                {
                    playerData.CompletedLevels.Add(LevelID);
                    PlayerManager.Instance.SavePlayerDataToDisk(playerData);
                }
            }

            // State is already GameOver when OnGameOver handlers run.
            SetState(GameManagerState.GameOver);

            if (OnGameOver != null)
                OnGameOver(this, new GameOverEventArgs(isLevelPassed));
        }

        private void SetState(GameManagerState state)
        {
            State = state;

            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }
    }
}
