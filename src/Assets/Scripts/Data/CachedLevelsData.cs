/*
 * Loads the level order lazily: the first read of LevelsData parses the LevelsData text asset as
 * JSON, and later reads return that same object.
 */
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.Data
{
    /// <summary>
    /// The level order from Resources/LevelsData, read once.
    /// </summary>
    class CachedLevelsData
    {
        public static readonly CachedLevelsData Instance = new CachedLevelsData();

        private LevelsData _levelsData;

        public LevelsData LevelsData
        {
            get
            {
                if (_levelsData == null)
                    _levelsData = JsonConvert.DeserializeObject<LevelsData>(Resources.Load<TextAsset>("LevelsData").text);

                return _levelsData;
            }
        }
    }
}
