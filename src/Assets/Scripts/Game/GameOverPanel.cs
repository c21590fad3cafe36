/*
 * Defines event args that carry whether a level was passed, and a panel that reacts to the game
 * manager's OnGameOver event. Awake wires the three buttons and subscribes to that event. Show
 * then picks the visible buttons, status text and panel colour by outcome, and grows the panel's
 * height from zero to its laid-out height with a DOTween tween. Retry reloads the active scene by
 * name. Next either transitions to the level ID it is given or, on Guid.Empty, shows a message box
 * whose callback loads the LevelSelect scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using Assets.Scripts.Common;
using Assets.Scripts.Data;

namespace Assets.Scripts.Game
{
    class GameOverEventArgs : EventArgs
    {
        public GameOverEventArgs(bool isLevelPassed)
        {
            this.IsLevelPassed = isLevelPassed;
        }

        public bool IsLevelPassed { get; private set; }
    }


    class GameOverPanel : MonoBehaviour
    {
        public float EaseDuration = 0.2f;
        public Ease Ease = Ease.InQuad;

        public Color WinColor;
        public Color LoseColor;

        public GameObject Panel;
        public Button RetryButton;
        public Button ShareButton;
        public Button NextLevelButton;
        
        public Text StatusText;

        public void Awake()
        {
            // Reloading the active scene by its own name restarts the current level from its
            // initial state.
            RetryButton.onClick.AddListener(() =>
                SceneManager.LoadScene(SceneManager.GetActiveScene().name)
            );

            NextLevelButton.onClick.AddListener(() =>
            {
                // The returned ID is used as the level to go to; Guid.Empty is treated as no level
                // left.
                var nextLevelID = ActiveLevelManager.Instance.GetActiveLevel();

                if (nextLevelID != Guid.Empty)
                {
                    LevelTransitionManager.Instance.TransitionToLevel(nextLevelID);
                }
                else
                {
                    MessageBoxLauncher.Instance.Show("No more levels!", MessageBoxButtons.OK, result => SceneManager.LoadScene("LevelSelect"), MessageBoxButtonOrder.NegativePositive);
                }
            }
            );

            ShareButton.onClick.AddListener(() =>
            {
                // The game manager is looked up again at click time, and its LevelID is what gets
                // shared.
                GameHelper.LaunchShare(GameObject.FindGameObjectWithTag(GlobalConstants.GameManagerTag).GetInterface<IGameManager>().LevelID);
            }
            );

            // event registration for game over
            var gameManagerGo = GameObject.FindGameObjectWithTag(GlobalConstants.GameManagerTag);
            var gameManager = gameManagerGo.GetInterface<IGameManager>();

            // Subscribing in Awake means the handler is in place before any game-over event this
            // scene raises.
            gameManager.OnGameOver += GameManagerOnGameOver;
        }

        private void GameManagerOnGameOver(object sender, GameOverEventArgs gameOverEventArgs)
        {
            Show(gameOverEventArgs.IsLevelPassed);
        }

        private void Show(bool isLevelPassed)
        {
            if (isLevelPassed)
            {
                RetryButton.gameObject.SetActive(false);

                // On a win, Share appears only on Android or iOS and stays hidden on other
                // platforms.
                if (Helper.IsOnAndroid() || Helper.IsOnIOS())
                {
                    ShareButton.gameObject.SetActive(true);
                }
                else
                {
                    ShareButton.gameObject.SetActive(false);
                }

                NextLevelButton.gameObject.SetActive(true);
                StatusText.text = "PERFECT!";

                Panel.GetComponent<Image>().color = WinColor;
            }
            else
            {
                RetryButton.gameObject.SetActive(true);
                ShareButton.gameObject.SetActive(false);
                NextLevelButton.gameObject.SetActive(false);

                StatusText.text = "TRY AGAIN!";

                Panel.GetComponent<Image>().color = LoseColor;
            }
            
            Panel.SetActive(true);

            var rectTransform = Panel.GetComponent<RectTransform>();

            // The height set in the editor becomes the tween target. Example: with a height of 300
            // and the default 0.2 s, the height goes from 0 to 300 over 0.2 s with InQuad easing,
            // starting slowly and speeding up.
            var endSize = rectTransform.sizeDelta.y;
            rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, 0);

            // Only y is tweened; the setter re-reads sizeDelta.x on each step so the width is
            // kept.
            DOTween.To(() => rectTransform.sizeDelta.y, 
                value => rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, value), 
                endSize, EaseDuration)
                .SetEase(Ease);
        }
    }
}
