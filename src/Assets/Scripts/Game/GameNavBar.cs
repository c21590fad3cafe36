/*
 * Shows a level-number label and an options button, hiding the bar while the game is in the
 * Playing state and showing it in Idle and GameOver. Start finds the game manager by tag and
 * writes the 1-based position of its level in the cached level sequence. It then subscribes so
 * later state changes animate, and applies the current state once without animation. Awake must
 * run first because it caches the UIToggler that both the visibility switch and the button guard
 * read.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Common;
using Assets.Scripts.Data;
using Assets.Scripts.OptionsScreenUtils;

namespace Assets.Scripts.Game
{
    [RequireComponent(typeof(UIToggler))]
    class GameNavBar : MonoBehaviour
    {
        public ScreenManager ScreenManager;
        public OptionsScreen OptionsScreen;

        public Text LevelIndexText;
        public Button OptionsButton;

        private IGameManager _gameManager;

        private UIToggler _uiToggler;

        public void Awake()
        {
            // Cached in Awake so it is ready before Start calls RefreshUIVisibility and before any
            // click reaches LaunchOptionsScreen.
            _uiToggler = GetComponent<UIToggler>();
        }

        public void Start()
        {
            var gameManagerGo = GameObject.FindGameObjectWithTag(GlobalConstants.GameManagerTag);
            _gameManager = gameManagerGo.GetInterface<IGameManager>();

            // level index
            LevelIndexText.text = "#" + (CachedLevelsData.Instance.LevelsData.LevelSequence.IndexOf(_gameManager.LevelID) + 1);

            // event registration
            _gameManager.StateChanged += (sender, args) => RefreshUIVisibility(true);
            // Initial sync is not animated, so the bar starts in the right state; only changes
            // raised later through StateChanged animate.
            RefreshUIVisibility(false);

            OptionsButton.onClick.AddListener(() => LaunchOptionsScreen());
        }

        private void LaunchOptionsScreen()
        {
            // don't allow inputs when hidden
            if (!_uiToggler.IsContentVisible)
                return;

            ScreenManager.OpenPanel(OptionsScreen.gameObject);
        }

        private void RefreshUIVisibility(bool animate)
        {
            switch (_gameManager.State)
            {
                case GameManagerState.Idle:
                    _uiToggler.Show(animate);
                    break;
                case GameManagerState.Playing:
                    _uiToggler.Hide(animate);
                    break;
                case GameManagerState.GameOver:
                    _uiToggler.Show(animate);
                    break;

                default:
                    // Any state other than the three handled ones throws.
                    throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
