/*
 * At startup, launches the level ActiveLevelManager reports as active, or loads the LevelSelect
 * scene when it returns Guid.Empty.
 */
using Assets.Scripts.Data;
using Assets.Scripts.Game;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.General
{
    class StartupManager : MonoBehaviour
    {
        public void Start()
        {
            var currentLevel = ActiveLevelManager.Instance.GetActiveLevel();

            if (currentLevel != default(System.Guid))
            {
                LevelTransitionManager.Instance.LaunchLevel(currentLevel);
            }
            else
            {
                SceneManager.LoadScene("LevelSelect");
            }
        }
    }
}
