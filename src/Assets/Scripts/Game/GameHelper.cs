/*
 * Derives each level's state from saved progress, and opens outside pages and a share message
 * through Application.OpenURL with the addresses in GlobalConstants.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Data;
using UnityEngine;

namespace Assets.Scripts.Game
{
    static class GameHelper
    {
        /// <summary>
        /// Completed levels are Complete, the first level not completed is Incomplete and the rest
        /// are Locked.
        /// </summary>
        public static Dictionary<Guid, LevelState> GetAllLevelsState()
        {
            // Progress is read from disk once and the same data is passed to GetActiveLevel. With
            // the sequence A, B, C and {A} completed, this gives A Complete, B Incomplete and C
            // Locked. With only {B} completed, it gives A Incomplete, B Complete and C Locked.
            // With everything completed, the active level is Guid.Empty, and every level is
            // Complete.
            var playerData = PlayerManager.Instance.GetPlayerDataFromDisk();
            var activeLevel = ActiveLevelManager.Instance.GetActiveLevel(playerData);
            var levelStates = new Dictionary<Guid, LevelState>();

            foreach (var level in CachedLevelsData.Instance.LevelsData.LevelSequence)
            {
                if (playerData.CompletedLevels.Contains(level))
                    levelStates[level] = LevelState.Complete;
                else if (level == activeLevel)
                    levelStates[level] = LevelState.Incomplete;
                else
                    levelStates[level] = LevelState.Locked;
            }

            return levelStates;
        }

        public static void LaunchFacebookPage()
        {
            Application.OpenURL(GlobalConstants.FacebookPageUrl);
        }

        public static void LaunchAppRate()
        {
            Application.OpenURL(GlobalConstants.AppRateUrl);
        }

        public static void LaunchTwitter()
        {
            Application.OpenURL(GlobalConstants.TwitterUrl);
        }

        public static void LaunchSupportEmail()
        {
            Application.OpenURL(GlobalConstants.SupportEmailUrl);
        }

        public static void LaunchDeveloperSite()
        {
            Application.OpenURL(GlobalConstants.DeveloperSiteUrl);
        }

        /// <summary>
        /// Shares the passed level by its number as the nav bar shows it, e.g. "#2".
        /// </summary>
        public static void LaunchShare(Guid levelID)
        {
            // The second level has index 1 and gives "#2". A Guid missing from the sequence has
            // IndexOf -1 and gives "#0".
            var levelNumber = "#" + (CachedLevelsData.Instance.LevelsData.LevelSequence.IndexOf(levelID) + 1);
            // The text is escaped so that it fits in the query string; the '#', for one, becomes
            // %23.
            Application.OpenURL(GlobalConstants.ShareUrl + Uri.EscapeDataString("I passed level " + levelNumber + "!"));
        }
    }
}
