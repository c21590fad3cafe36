using System;
using UnityEngine;
using Helper = Assets.Scripts.Common.Helper;

namespace Assets.Scripts.Game
{
    // note that this script uses logic explicitly for mobile/desktop
    // we don't use Unity's InputManager as it doesn't allow us to enable/disable input
    // but we can still use its configurable strings for mouse/touch/keypress button names
    // For more complex and configurable behaviour, rewrite to use the InputManager
    class PressDetector : MonoBehaviour
    {
        private bool _inputActive;
        private int _activeFingerID;

        public event EventHandler OnPress;
        public event EventHandler OnRelease;

        /// <summary>
        /// Clears the press state so a release missed while disabled does not leave input stuck as
        /// pressed.
        /// </summary>
        public void OnDisable()
        {
            _inputActive = false;
        }

        public void Update()
        {
            // desktop input
            if (Helper.IsOnDesktopPlatform())
            {
                // Presses that start over UI are ignored, and a release only counts if this script
                // saw the press.
                if (Input.GetMouseButtonDown(0) && // press
                    !Helper.IsPointerOverUI())
                {
                    _inputActive = true;
                        
                    if (OnPress != null)
                        OnPress(this, EventArgs.Empty);
                }
                else if (_inputActive && Input.GetMouseButtonUp(0)) // release
                {
                    _inputActive = false;

                    if (OnRelease != null)
                        OnRelease(this, EventArgs.Empty);
                }
            }
            // mobile input
            else
            {
                // if not pressed, check for touch
                if (!_inputActive)
                {
                    // search for a touch that's began
                    for (var i = 0; i < Input.touchCount; ++i)
                    {
                        var touch = Input.GetTouch(i);

                        // Only one finger is tracked; the first new touch not over UI becomes the
                        // active one and later touches are ignored until it ends.
                        if (touch.phase == TouchPhase.Began &&
                            !Helper.IsTouchOverUI(touch))
                        {
                            _inputActive = true;
                            _activeFingerID = touch.fingerId;
                        
                            if (OnPress != null)
                                OnPress(this, EventArgs.Empty);

                            // The release check below runs in the same frame as the press, so a
                            // touch that begins and vanishes at once still produces a release.
                            break;
                        }
                    }

                    // abandon if our touch isn't active
                    if (!_inputActive)
                        return;
                }
                
                // if pressed, check for release
                if (_inputActive)
                {
                    // find the relevant touch
                    var relevantTouch = new Touch();

                    // After the loop relevantTouch holds either the tracked finger or the last
                    // touch; a fingerId mismatch therefore means the tracked finger is gone.
                    for (var i = 0; i < Input.touchCount; ++i)
                    {
                        relevantTouch = Input.GetTouch(i);

                        if (relevantTouch.fingerId == _activeFingerID)
                            break;
                    }

                    // if touch ended or no longer exists
                    if (Input.touchCount == 0 ||
                        relevantTouch.fingerId != _activeFingerID)
                    {
                        _inputActive = false;

                        if (OnRelease != null)
                            OnRelease(this, EventArgs.Empty);
                    }
                }
            }
        }

        // note: mouse position / touch position data will be up to date when press/release events are called
        public Vector2 GetPressPosition()
        {
            if (Helper.IsOnDesktopPlatform())
            {
                // Returns world coordinates via the main camera; a camera tagged MainCamera must
                // exist.
                return Camera.main.ScreenToWorldPoint(Input.mousePosition);
            }

            // get relevant touch
            var relevantTouch = new Touch();

            for (var i = 0; i < Input.touchCount; ++i)
            {
                relevantTouch = Input.GetTouch(i);

                if (relevantTouch.fingerId == _activeFingerID)
                    break;
            }

            return Camera.main.ScreenToWorldPoint(relevantTouch.position);
        }
    }
}
