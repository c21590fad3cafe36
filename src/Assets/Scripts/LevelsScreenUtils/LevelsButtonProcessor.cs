/*
 * Handles level-button clicks from the sibling LevelsButtonPanel: it subscribes in Awake and, for
 * any button not Locked, loads the scene named by the level's Guid in its default hyphenated
 * string form.
 */
using Assets.Scripts.Data;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.LevelsScreenUtils
{
    [RequireComponent(typeof(LevelsButtonPanel))]
    class LevelsButtonProcessor : MonoBehaviour
    {
        private LevelsButtonPanel _levelsButtonPanel;

        public void Awake()
        {
            _levelsButtonPanel = GetComponent<LevelsButtonPanel>();
            // Subscribing in Awake is enough, since the event fires only on clicks.
            _levelsButtonPanel.LevelButtonClicked += OnLevelButtonClicked;
        }

        private void OnLevelButtonClicked(object sender, LevelButtonClickEventArgs args)
        {
            if (args.LevelButton.State != LevelState.Locked)
            {
                SceneManager.LoadScene(args.Level.ToString());
            }
        }
    }
}
