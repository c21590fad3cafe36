/*
 * Keeps at most one panel open: opening another deactivates the current one first, and
 * CloseCurrent deactivates the current one and forgets it.
 */
using UnityEngine;

namespace Assets.Scripts.Common
{
    /// <summary>
    /// Keeps one panel open at a time.
    /// </summary>
    class ScreenManager : MonoBehaviour
    {
        public GameObject InitiallyOpen;

        private GameObject _currentPanel;

        public void Awake()
        {
            if (InitiallyOpen != null)
                OpenPanel(InitiallyOpen);
        }

        public void OpenPanel(GameObject panel)
        {
            // Reopening the current panel skips the deactivation and only sets it active again.
            if (_currentPanel != null && _currentPanel != panel)
                _currentPanel.SetActive(false);

            _currentPanel = panel;
            _currentPanel.SetActive(true);
        }

        public void CloseCurrent()
        {
            if (_currentPanel == null)
                return;

            _currentPanel.SetActive(false);
            _currentPanel = null;
        }
    }
}
