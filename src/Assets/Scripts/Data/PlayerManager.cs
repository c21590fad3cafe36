/*
 * Reads and writes the player's progress as JSON. A missing file reads as empty progress, and each
 * save overwrites the whole file.
 */
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.Data
{
    /// <summary>
    /// Keeps the player's progress in PlayerData.json in the persistent data folder.
    /// </summary>
    class PlayerManager
    {
        public static readonly PlayerManager Instance = new PlayerManager();

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerData.json"); }
        }

        public PlayerData GetPlayerDataFromDisk()
        {
            if (!File.Exists(FilePath))
                return new PlayerData();

            return JsonConvert.DeserializeObject<PlayerData>(File.ReadAllText(FilePath));
        }

        public void SavePlayerDataToDisk(PlayerData playerData)
        {
            // The folder is created before the write so the write does not fail when the folder is
            // missing. CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(playerData));
        }
    }
}
