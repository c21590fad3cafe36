/*
 * Button handlers for the options panel. Enabling it shows the shared Background; Back closes the
 * current panel through ScreenManager and hides the Background again, while LaunchLevelsScreen
 * opens the levels panel, whose OnEnable shows its own Background. The sound and music handlers
 * only flip the GlobalSettings flags, which the toggle buttons pick up by polling. The remaining
 * handlers each forward to one GameHelper launch method.
 */
using Assets.Scripts.Data;
using Assets.Scripts.Game;
using UnityEngine;
using Assets.Scripts.LevelsScreenUtils;
using Assets.Scripts.Common;

namespace Assets.Scripts.OptionsScreenUtils
{
    class OptionsScreen : MonoBehaviour
    {
        public ScreenManager ScreenManager;
        public LevelsGameScreen LevelsGameScreen;
        public GameObject Background;

        public void OnEnable()
        {
            if (!Background.activeSelf)
            {
                Background.SetActive(true);
            }
        }

        public void ToggleSound()
        {
            GlobalSettings.SFXEnabled = !GlobalSettings.SFXEnabled;
        }

        public void ToggleMusic()
        {
            GlobalSettings.MusicEnabled = !GlobalSettings.MusicEnabled;
        }
        
        public void LaunchFacebookPage()
        {
            GameHelper.LaunchFacebookPage();
        }

        public void LaunchRate()
        {
            GameHelper.LaunchAppRate();
        }

        public void Back()
        {
            ScreenManager.CloseCurrent();
            if (Background.activeSelf)
            {
                Background.SetActive(false);
            }
        }

        public void LaunchTwitter()
        {
            GameHelper.LaunchTwitter();
        }

        public void LaunchSupportEmail()
        {
            GameHelper.LaunchSupportEmail();
        }

        public void LaunchMivoNix()
        {
            GameHelper.LaunchDeveloperSite();
        }

        public void LaunchLevelsScreen()
        {
            ScreenManager.OpenPanel(LevelsGameScreen.gameObject);
        }
    }
}
