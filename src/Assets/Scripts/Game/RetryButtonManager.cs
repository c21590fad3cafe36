/*
 * Shows a retry button only while the game manager reports Playing, and reloads the active scene
 * when it is clicked. Awake caches the sibling UIToggler and the first Button found on this object
 * or its children; Start finds the manager by tag, subscribes to StateChanged to re-evaluate
 * visibility with animation, then applies the current state instantly. RetryLevel checks
 * IsContentVisible, which UIToggler clears as soon as a hide starts, so a click during the
 * fade-out or while hidden does nothing.
 */
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Scripts.Game
{
    [RequireComponent(typeof(UIToggler))]
    class RetryButtonManager : MonoBehaviour
    {
        private IGameManager _gameManager;
        private UIToggler _uiToggler;

        private Button _retryButton;
        
        public void Awake()
        {
            _uiToggler = GetComponent<UIToggler>();
            _retryButton = GetComponentInChildren<Button>();
        }

        public void Start()
        {
            var gameManagerObject = GameObject.FindGameObjectWithTag(GlobalConstants.GameManagerTag);
            _gameManager = gameManagerObject.GetInterface<IGameManager>();

            _gameManager.StateChanged += (sender, args) => RefreshUIVisibility(true);
            RefreshUIVisibility(false);

            _retryButton.onClick.AddListener(RetryLevel);
        }

        private void RetryLevel()
        {
            // Reloading by name restarts the current level scene from scratch.
            if(_uiToggler.IsContentVisible)
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        private void RefreshUIVisibility(bool animate)
        {
            switch (_gameManager.State)
            {
                case (GameManagerState.Idle):
                    _uiToggler.Hide(animate);
                    break;
                case (GameManagerState.Playing):
                    _uiToggler.Show(animate);
                    break;
                case (GameManagerState.GameOver):
                    _uiToggler.Hide(animate);
                    break;
                default:
                    // Any state added to GameManagerState without a case here throws.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
