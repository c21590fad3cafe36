/*
 * Saved progress: the Guids of the levels completed so far.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Data
{
    class PlayerData
    {
        public List<Guid> CompletedLevels = new List<Guid>();
    }
}
