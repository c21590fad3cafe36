using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Common
{
    /// <summary>
    /// A stack of the objects that want the back button; the last one set receives it.
    /// </summary>
    static class BackButtonReceiver
    {
        private static readonly List<GameObject> Receivers = new List<GameObject>();

        public static GameObject ActiveReceiver
        {
            get { return Receivers.Count == 0 ? null : Receivers[Receivers.Count - 1]; }
        }

        public static void SetActiveReceiver(GameObject receiver)
        {
            Receivers.Add(receiver);
        }

        public static void ReleaseReceiver(GameObject receiver)
        {
            Receivers.Remove(receiver);
        }
    }
}
