/*
 * Builds the level-select grid in Awake: it clears existing children, then instantiates one
 * LevelButton per entry in the cached level sequence, initialising each with its index, ID and
 * state from GameHelper.GetAllLevelsState, and keeps them in LevelButtons in sequence order. Each
 * button's click is forwarded as LevelButtonClicked with the button and its level ID, which
 * LevelsButtonProcessor subscribes to. Destroy is deferred to the end of the frame, so the old
 * children linger until then alongside the new buttons.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Data;
using Assets.Scripts.Game;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.LevelsScreenUtils
{
    class LevelsButtonPanel : MonoBehaviour
    {
        public LevelButton LevelButtonPrefab;

        public event EventHandler<LevelButtonClickEventArgs> LevelButtonClicked;
        public List<LevelButton> LevelButtons { get; private set; }

        public void Awake()
        {
            //Destroy the children currently belonging to this panel
            foreach (Transform child in transform)
                Destroy(child.gameObject);

            var playerData = PlayerManager.Instance.GetPlayerDataFromDisk();
            Guid nextUnfinishedLevel = Guid.Empty;
            foreach (var potentialNextLevel in CachedLevelsData.Instance.LevelsData.LevelSequence)
            {
                if (!playerData.CompletedLevels.Contains(potentialNextLevel))
                {
                    nextUnfinishedLevel = potentialNextLevel;
                    break;
                }
            }

            // Capacity matches the sequence length, so adding every button needs no regrowth.
            LevelButtons = new List<LevelButton>(CachedLevelsData.Instance.LevelsData.LevelSequence.Count);

            var levelStates = GameHelper.GetAllLevelsState();
            for (int i = 0; i < CachedLevelsData.Instance.LevelsData.LevelSequence.Count; i++)
            {
                var levelButton = Instantiate(LevelButtonPrefab);
                levelButton.transform.SetParent(transform);
                // SetParent keeps the world transform, so the local scale would absorb the
                // parent's scale; resetting it to one restores the prefab size.
                levelButton.transform.localScale = Vector3.one;
                levelButton.Initialize(i, CachedLevelsData.Instance.LevelsData.LevelSequence[i], levelStates[CachedLevelsData.Instance.LevelsData.LevelSequence[i]]);
                LevelButtons.Add(levelButton);

                // Copy of i for the closure; capturing the loop variable itself would give every
                // listener the final count.
                var levelIndex = i;
                levelButton.GetComponent<Button>().onClick.AddListener(() =>
                {
                    //If we have attached an event listener, fire off the event
                    if (LevelButtonClicked != null)
                        LevelButtonClicked(this, new LevelButtonClickEventArgs(levelButton, CachedLevelsData.Instance.LevelsData.LevelSequence[levelIndex]));
                });
            }
        }
    }
}
