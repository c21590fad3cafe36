/*
 * The level order from JSON. Index plus one gives a level's shown number.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Data
{
    class LevelsData
    {
        public List<Guid> LevelSequence = new List<Guid>();
    }
}
