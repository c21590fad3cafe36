using System;

namespace Assets.Scripts.Data
{
    class ActiveLevelManager
    {
        public static readonly ActiveLevelManager Instance = new ActiveLevelManager();

        /// <summary>
        /// The first level in the sequence not completed, or Guid.Empty when every level is.
        /// </summary>
        public Guid GetActiveLevel()
        {
            return GetActiveLevel(PlayerManager.Instance.GetPlayerDataFromDisk());
        }

        /// <summary>
        /// The same, for progress already read from disk.
        /// </summary>
        public Guid GetActiveLevel(PlayerData playerData)
        {
            foreach (var level in CachedLevelsData.Instance.LevelsData.LevelSequence)
            {
                if (!playerData.CompletedLevels.Contains(level))
                    return level;
            }

            return Guid.Empty;
        }
    }
}
