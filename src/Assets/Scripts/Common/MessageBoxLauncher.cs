/*
 * Shows one reusable dialog panel, kept across scene loads, and reports which button closed it.
 * Awake records the instance and wires both buttons to Close. Show sets the message and labels,
 * hides the negative button for OK, orders the buttons, stores the callback and opens the panel.
 * Close hides the panel and passes Positive or Negative to the stored callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Common
{
    class MessageBoxLauncher : MonoBehaviour
    {
        public static MessageBoxLauncher Instance { get; private set; }

        public GameObject Panel;
        public Text MessageText;
        public Button PositiveButton, NegativeButton;
        public Text PositiveButtonText, NegativeButtonText;

        private MessageBoxCallBack _callBack;

        public void Awake()
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);

            PositiveButton.onClick.AddListener(() => Close(DialogResult.Positive));
            NegativeButton.onClick.AddListener(() => Close(DialogResult.Negative));
        }

        public void Show(string message, MessageBoxButtons buttons, MessageBoxCallBack callBack, MessageBoxButtonOrder order)
        {
            MessageText.text = message;

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    PositiveButtonText.text = "OK";
                    break;
                case MessageBoxButtons.OKCancel:
                    PositiveButtonText.text = "OK";
                    NegativeButtonText.text = "Cancel";
                    break;
                case MessageBoxButtons.YesNo:
                    PositiveButtonText.text = "Yes";
                    NegativeButtonText.text = "No";
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("buttons");
            }
            // Only OKCancel and YesNo show the negative button.
            NegativeButton.gameObject.SetActive(buttons != MessageBoxButtons.OK);

            // the first button of the order goes first among its siblings
            (order == MessageBoxButtonOrder.NegativePositive ? NegativeButton : PositiveButton).transform.SetAsFirstSibling();

            // Each Show replaces the earlier callback, and a null callback is allowed.
            _callBack = callBack;
            Panel.SetActive(true);
        }

        private void Close(DialogResult result)
        {
            // The panel is hidden before the callback runs, so a callback that calls Show again
            // leaves the dialog open.
            Panel.SetActive(false);

            if (_callBack != null)
                _callBack(result);
        }
    }
}
