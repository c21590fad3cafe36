/*
 * Fades a CanvasGroup in or out with DOTween, tracking the logical visibility in IsContentVisible.
 * The flag is set at the start of a transition, not when the fade ends, so repeated Show or Hide
 * calls are ignored and callers see the target state at once. Each call kills any running tween
 * first so two fades never fight over alpha.
 */
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Game
{
    class UIToggler : MonoBehaviour
    {
        public bool IsContentVisible { get; private set; }

        public CanvasGroup Content;

        private Tween _alphaTween;

        public float TransitionDuration = 0.3f;

        public void Awake()
        {
            // Starts from the Content object's own active flag, so an inactive Content begins
            // hidden.
            IsContentVisible = Content.gameObject.activeSelf;
        }

        public void Show(bool animate = true)
        {
            if (!IsContentVisible)
            {
                if (_alphaTween != null && _alphaTween.IsActive())
                    _alphaTween.Kill();

                // Activated before fading so the fade-in is visible; Hide deactivates only after
                // its fade completes.
                Content.gameObject.SetActive(true);
                if (animate)
                {
                    _alphaTween = DOTween
                        .To(() => Content.alpha, value => Content.alpha = value, 1f, TransitionDuration)
                        .SetEase(Ease.InOutQuad);
                }
                else
                    Content.alpha = 1;

                IsContentVisible = true;
            }
        }
        
        public void Hide(bool animate = true)
        {
            if (IsContentVisible)
            {
                if (_alphaTween != null && _alphaTween.IsActive())
                    _alphaTween.Kill();

                if (animate)
                {
                    _alphaTween = DOTween
                        .To(() => Content.alpha, value => Content.alpha = value, 0f, TransitionDuration)
                        .SetEase(Ease.InOutQuad)
                        .OnComplete(() =>
                        {
                            Content.gameObject.SetActive(false);
                        });
                }
                else
                {
                    Content.alpha = 0;
                    Content.gameObject.SetActive(false);
                }

                IsContentVisible = false;
            }
        }
    }
}
