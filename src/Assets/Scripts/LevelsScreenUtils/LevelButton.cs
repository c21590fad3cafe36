/*
 * Configures one level-select button from its index, level ID and LevelState. Until Initialize
 * runs, State reads as Complete and LevelID as Guid.Empty by default. It shows a one-based number
 * in the invariant culture, so index 0 displays 1, and picks visuals per state: completed levels
 * get the filled background with black text, incomplete ones the empty background with white text,
 * and locked ones the lock image with the number hidden.
 */
using System;
using System.Globalization;
using Assets.Scripts.Data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.LevelsScreenUtils
{
    class LevelButton : MonoBehaviour
    {
        public LevelState State { get; private set; }
        public Guid LevelID { get; private set; }

        public Image Background, LockImage;
        public Sprite EmptyBackground, FilledBackground;
        public Text NumberText;

        public void Initialize(int levelIndex, Guid levelID, LevelState state)
        {
            NumberText.text = (levelIndex + 1).ToString(CultureInfo.InvariantCulture);
            State = state;
            LevelID = levelID;

            switch (State)
            {
                case (LevelState.Complete):
                    LockImage.gameObject.SetActive(false);
                    NumberText.gameObject.SetActive(true);
                    Background.sprite = FilledBackground;
                    NumberText.color = Color.black;
                    break;
                case (LevelState.Incomplete):
                    LockImage.gameObject.SetActive(false);
                    NumberText.gameObject.SetActive(true);
                    Background.sprite = EmptyBackground;
                    NumberText.color = Color.white;
                    break;
                case (LevelState.Locked):
                    LockImage.gameObject.SetActive(true);
                    NumberText.gameObject.SetActive(false);
                    Background.sprite = EmptyBackground;
                    NumberText.color = Color.white;
                    break;
                default:
                    // A value outside the three LevelState members throws, after State and LevelID
                    // are already stored.
                    throw new ArgumentOutOfRangeException("state");
            }
        }
    }
}
