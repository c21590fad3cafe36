/*
 * One instance, kept across scene loads, passes LaunchLevel and TransitionToLevel straight on to
 * its LevelTransitioner. The latest Awake replaces Instance. Scenes assigns the transitioner on
 * the manager's child cover object.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Game
{
    /// <summary>
    /// Kept across scene loads; hands level launches on to its transitioner.
    /// </summary>
    class LevelTransitionManager : MonoBehaviour
    {
        public static LevelTransitionManager Instance { get; private set; }

        public LevelTransitioner LevelTransitioner;

        public void Awake()
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }

        public void LaunchLevel(Guid levelID)
        {
            LevelTransitioner.LaunchLevel(levelID);
        }

        public void TransitionToLevel(Guid levelID)
        {
            LevelTransitioner.TransitionToLevel(levelID);
        }
    }
}
