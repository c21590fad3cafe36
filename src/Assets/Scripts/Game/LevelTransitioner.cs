/*
 * An overlay that covers a scene change with fades timed as fractions of TransitionDuration. Both
 * methods activate the object and set the label to the 1-based position of the target level. Each
 * then builds a DOTween sequence whose text fade-in, when it starts, loads the scene named by the
 * level Guid's string. The sequence then fades the text and the overlay out and deactivates the
 * object on completion. LaunchLevel starts already opaque, while TransitionToLevel first fades the
 * overlay in over the current scene.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Assets.Scripts.Common;
using Assets.Scripts.Data;

namespace Assets.Scripts.Game
{
    class LevelTransitioner : MonoBehaviour
    {
        public float TransitionDuration = 3f;
        
        public CanvasGroup CanvasGroup;

        public Text LevelText;
        public CanvasGroup TextCanvasGroup;

        public void OnEnable()
        {
            // Registering here and releasing in OnDisable ties the back-button receiver to the
            // overlay's lifetime, since both methods switch it with SetActive.
            BackButtonReceiver.SetActiveReceiver(gameObject);
        }

        public void OnDisable()
        {
            BackButtonReceiver.ReleaseReceiver(gameObject);
        }

        public void LaunchLevel(Guid nextLevelID)
        {
            gameObject.SetActive(true);

            // The overlay starts fully opaque with no fade-in; the text stays hidden until the
            // first tween.
            CanvasGroup.alpha = 1;
            TextCanvasGroup.alpha = 0;

            LevelText.text = "#" + (CachedLevelsData.Instance.LevelsData.LevelSequence.IndexOf(nextLevelID) + 1);

            var sequence = DOTween.Sequence();

            // With the default 3 s: the text fades in from 0 to 0.45 s and the scene load fires as
            // this tween starts. The text fades out from 2.1 to 2.55 s and the overlay from 2.55
            // to 3.0 s, then the object deactivates.
            sequence.Append(
                DOTween.To(
                    () => TextCanvasGroup.alpha,
                    alpha => TextCanvasGroup.alpha = alpha,
                    1,
                    TransitionDuration*0.15f
                ).SetEase(Ease.InOutQuad)
                .OnStart(() =>
                {
                    // The scene name is the Guid's default string form; the load starts while the
                    // overlay is opaque, so the switch is covered.
                    SceneManager.LoadScene(nextLevelID.ToString());
                })
            );

            // Insert takes an absolute position in the sequence, so these fades start at 70% and
            // 85% of TransitionDuration regardless of what was appended.
            sequence.Insert(TransitionDuration*0.7f,
                DOTween.To(
                    () => TextCanvasGroup.alpha,
                    alpha => TextCanvasGroup.alpha = alpha,
                    0,
                    TransitionDuration * 0.15f
                ).SetEase(Ease.InOutQuad)
            );

            sequence.Insert(TransitionDuration*0.85f,
                DOTween.To(
                    () => CanvasGroup.alpha,
                    alpha => CanvasGroup.alpha = alpha,
                    0,
                    TransitionDuration * 0.15f
                ).SetEase(Ease.InOutQuad)
            );

            sequence.OnComplete(() =>
            {
                gameObject.SetActive(false);
            });
        }

        public void TransitionToLevel(Guid nextLevelID)
        {
            gameObject.SetActive(true);

            // The overlay starts transparent so the current scene stays visible while it fades in.
            CanvasGroup.alpha = 0;
            TextCanvasGroup.alpha = 0;

            LevelText.text = "#" + (CachedLevelsData.Instance.LevelsData.LevelSequence.IndexOf(nextLevelID) + 1);

            var sequence = DOTween.Sequence();

            sequence.Append(
                DOTween.To(
                    () => CanvasGroup.alpha,
                    alpha => CanvasGroup.alpha = alpha,
                    1,
                    TransitionDuration * 0.15f
                ).SetEase(Ease.InOutQuad)
            );

            // Append queues this after the overlay fade. With 3 s, the overlay fades in from 0 to
            // 0.45 s, then the text fades in from 0.45 to 0.9 s, and the scene load fires at 0.45
            // s once the overlay is opaque.
            sequence.Append(
                DOTween.To(
                    () => TextCanvasGroup.alpha,
                    alpha => TextCanvasGroup.alpha = alpha,
                    1,
                    TransitionDuration * 0.15f
                ).SetEase(Ease.InOutQuad)
                .OnStart(() =>
                {
                    SceneManager.LoadScene(nextLevelID.ToString());
                })
            );

            // The same absolute fade-out times as in LaunchLevel apply, so the text is fully
            // visible from 0.9 to 2.1 s.
            sequence.Insert(TransitionDuration * 0.7f,
                DOTween.To(
                    () => TextCanvasGroup.alpha,
                    alpha => TextCanvasGroup.alpha = alpha,
                    0,
                    TransitionDuration * 0.15f
                ).SetEase(Ease.InOutQuad)
            );

            sequence.Insert(TransitionDuration * 0.85f,
                DOTween.To(
                    () => CanvasGroup.alpha,
                    alpha => CanvasGroup.alpha = alpha,
                    0,
                    TransitionDuration * 0.15f
                ).SetEase(Ease.InOutQuad)
            );

            sequence.OnComplete(() =>
            {
                // Deactivating triggers OnDisable, which releases the back-button receiver claimed
                // in OnEnable.
                gameObject.SetActive(false);
            });
        }
    }


}
