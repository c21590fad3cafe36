/*
 * Test helpers that give each test its own empty save folder, start the program with its console
 * output captured, feed it commands and look up active scene objects by name. FreshDisk has to run
 * before Start, and Run only sees text written to the writer that the latest Start installed.
 * Tests run one at a time because this static writer, the console and the data path are shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Data;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the example as a user would, with progress in a folder of its own.</summary>
    static class Play
    {
        /// <summary>
        /// Shared by Start and Run; Start swaps in a new writer so that each game's output starts
        /// empty.
        /// </summary>
        private static StringWriter _output = new StringWriter();

        public static List<Guid> Levels { get { return CachedLevelsData.Instance.LevelsData.LevelSequence; } }

        public static void FreshDisk(params Guid[] completed)
        {
            // A new Guid per call gives every test a folder of its own, so saves from earlier
            // tests are never read back.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
            // With no completed levels no file is written, so the game starts with no progress.
            if (completed.Length > 0)
                PlayerManager.Instance.SavePlayerDataToDisk(new PlayerData { CompletedLevels = completed.ToList() });
        }

        /// <summary>Starts the game on the disk that FreshDisk made; returns what it printed.</summary>
        public static string Start(params string[] args)
        {
            // Both are set back to true so that a test that turns them off cannot change the next
            // one.
            GlobalSettings.MusicEnabled = GlobalSettings.SFXEnabled = true;
            _output = new StringWriter();
            Console.SetOut(_output);
            Program.Start(args);
            return _output.ToString();
        }

        public static string Run(params string[] lines)
        {
            // Only text printed after this point is returned; with 120 characters already written,
            // Substring(120) keeps just the new output.
            var before = _output.ToString().Length;
            foreach (var line in lines)
                Program.Execute(line);
            return _output.ToString().Substring(before);
        }

        public static string[] Show() { return Run("show").Split(Environment.NewLine); }

        public static T Find<T>(string name) where T : class
        {
            // Returns null when no active object has that name.
            return Host.ActiveObjects().Where(go => go.name == name).Select(go => go.GetComponent<T>()).FirstOrDefault();
        }

        public static bool Active(string name) { return Host.ActiveObjects().Any(go => go.name == name); }

        /// <summary>Starts on level 1 with its transition over.</summary>
        public static void OnFirstLevel(params string[] args)
        {
            FreshDisk();
            Start(args);
            Run("wait 3.1");
        }
    }
}
