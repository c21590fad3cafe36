// The start: it does the engine's part. It loads the scenes of Scenes.cs and drives them with the
// commands on standard input (see the README).
using System;
using System.Globalization;
using System.Linq;
using Assets.Scripts.Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Main starts the game with the command-line arguments, then runs each line of standard input
    /// as a command until input ends.
    /// </summary>
    static class Program
    {
        public static void Main(string[] args)
        {
            Start(args);
            string line;
            while ((line = Console.ReadLine()) != null)
                Execute(line);
        }

        /// <summary>Starts the game afresh: `--android` runs it as a phone, `--screen WxH` sets the screen.</summary>
        public static void Start(params string[] args)
        {
            Host.Reset();
            if (args.Contains("--android"))
                Application.platform = RuntimePlatform.Android;
            var screen = Array.IndexOf(args, "--screen");
            if (screen >= 0)
            {
                // The value after --screen must be WxH: "--screen 720x1280" gives width 720 and
                // height 1280. A missing value, a value without 'x' or a part that is not a number
                // throws here.
                var size = args[screen + 1].Split('x');
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
            }
            // Each scene load that Host reports is printed as "scene NAME", so the output shows
            // every scene change that a command causes.
            Host.SceneLoaded += name => Console.WriteLine("scene " + name);
            // The scenes are registered before Init is loaded, because LoadScene looks its builder
            // up by name.
            Scenes.Register();
            SceneManager.LoadScene("Init");
            Host.Frame();
        }

        public static void Execute(string line)
        {
            // Empty entries are dropped, so a blank line gives no words, and FirstOrDefault
            // returns null for the first case.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case null:
                    return;
                case "click":
                    // Among active objects named NAME that carry a Button, N picks the Nth
                    // (counted from 1), and the first is picked when N is left out. For example,
                    // "click Back 2" takes index 1. ElementAtOrDefault gives null when there are
                    // fewer matches.
                    var button = Host.ActiveObjects().Where(go => go.name == words[1]).Select(go => go.GetComponent<Button>())
                        .Where(b => b != null).ElementAtOrDefault(words.Length > 2 ? int.Parse(words[2]) - 1 : 0);
                    if (button == null)
                    {
                        Console.WriteLine("no active button " + words[1]);
                        return;
                    }
                    button.onClick.Invoke();
                    break;
                case "press":
                    // Coordinates are parsed with the invariant culture, so "1.5" reads the same
                    // in every locale.
                    Host.Press(new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)));
                    break;
                case "release":
                    Host.Release();
                    break;
                case "hit":
                    var circle = Host.ActiveObjects().FirstOrDefault(go => go.name == words[1]);
                    if (circle == null)
                    {
                        Console.WriteLine("no active object " + words[1]);
                        return;
                    }
                    // The named object is passed as the trigger's other side, and the first active
                    // object with a SawBlade is the one triggered. First throws when no such
                    // object is active.
                    Host.Trigger(Host.ActiveObjects().First(go => go.GetComponent<SawBlade>() != null), circle);
                    break;
                case "wait":
                    // Wait and show return before the frame at the end, so only click, press,
                    // release and hit advance one extra frame.
                    Host.Frames(float.Parse(words[1], CultureInfo.InvariantCulture));
                    return;
                case "show":
                    foreach (var description in Host.Describe())
                        Console.WriteLine(description);
                    return;
                default:
                    Console.WriteLine("commands: click NAME [N], press X Y, release, hit NAME, wait SECONDS, show");
                    return;
            }
            Host.Frame();
        }
    }
}
