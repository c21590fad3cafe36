/*
 * Checks the rules the game rests on: the level order read from the JSON file, progress saved to
 * and read back from a fresh folder, and which level is active and how each level's state follows
 * from the completed ones.
 */
using System;
using Assets.Scripts.Data;
using Assets.Scripts.Game;
using Xunit;
using static Tests.Play;

namespace Tests
{
    /// <summary>The rules that the game rests on: progress on disk, level order and level states.</summary>
    public class Rules
    {
        [Fact]
        public void Level_order_comes_from_LevelsData_json()
        {
            Assert.Equal(3, Levels.Count);
            // The third level's Guid must appear in the JSON text, tying the order to that file.
            Assert.Contains(Levels[2].ToString(), System.IO.File.ReadAllText("Resources/LevelsData.json"));
        }

        [Fact]
        public void Progress_is_empty_without_a_file_and_reads_back_what_was_saved()
        {
            FreshDisk();
            Assert.Empty(PlayerManager.Instance.GetPlayerDataFromDisk().CompletedLevels);
            // The collection initializer adds to the list that PlayerData already holds rather
            // than replacing it.
            PlayerManager.Instance.SavePlayerDataToDisk(new PlayerData { CompletedLevels = { Levels[1] } });
            Assert.Equal(new[] { Levels[1] }, PlayerManager.Instance.GetPlayerDataFromDisk().CompletedLevels);
        }

        [Fact]
        public void The_first_unfinished_level_is_active_and_the_next_ones_are_locked()
        {
            // Only level 2 is done, so level 1 stays active and Incomplete, and level 3 is Locked
            // even though the level before it is Complete.
            FreshDisk(Levels[1]);
            Assert.Equal(Levels[0], ActiveLevelManager.Instance.GetActiveLevel());
            var states = GameHelper.GetAllLevelsState();
            Assert.Equal(new[] { LevelState.Incomplete, LevelState.Complete, LevelState.Locked },
                new[] { states[Levels[0]], states[Levels[1]], states[Levels[2]] });

            // With every level completed, Guid.Empty stands for no active level.
            FreshDisk(Levels.ToArray());
            Assert.Equal(Guid.Empty, ActiveLevelManager.Instance.GetActiveLevel());
        }
    }
}
