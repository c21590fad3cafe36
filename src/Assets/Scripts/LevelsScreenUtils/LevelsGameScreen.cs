/*
 * Levels screen panel that shows the shared Background whenever it is enabled, and whose Back
 * opens the options screen through ScreenManager.
 */
using Assets.Scripts.Common;
using UnityEngine;

namespace Assets.Scripts.LevelsScreenUtils
{
    class LevelsGameScreen : MonoBehaviour
    {
        public ScreenManager ScreenManager;
        public GameObject OptionsScreen;
        public GameObject Background;

        public void OnEnable()
        {
            if (!Background.activeSelf)
            {
                Background.SetActive(true);
            }
        }

        public void Back()
        {
            ScreenManager.OpenPanel(OptionsScreen);
        }
    }
}
