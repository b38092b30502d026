using System;
using TMPro;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// A title and one button that dismisses it (the call request popup).
    /// </summary>
    public class ConfirmationPopup : Popup
    {
        public Button Button_Dismiss;
        public TMP_Text Text_Dismiss;

        private Action _cancelAction;

        protected virtual void Awake()
        {
            Button_Dismiss.onClick.AddListener(() => Press(_cancelAction));
        }

        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string title, Action cancelAction)
        {
            Text_Dismiss.text = dismissButtonText;
            _cancelAction = cancelAction;
            Show(title);
        }
    }
}
