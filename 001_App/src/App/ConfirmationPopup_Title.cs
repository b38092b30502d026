/*
 * Adds a confirm button to the base popup: Display stores the confirm text and action and then
 * passes the rest to the base Display, while the listener added once in Awake reads the stored
 * action at click time, so each Display call replaces what the button does.
 */
using System;
using TMPro;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// A message with a dismiss and a confirm button (the title, call and permission popups).
    /// </summary>
    public class ConfirmationPopup_Title : ConfirmationPopup
    {
        public Button Button_Confirm;
        public TMP_Text Text_Confirm;

        private Action _confirmAction;

        protected override void Awake()
        {
            base.Awake();
            // The lambda reads _confirmAction when the button is clicked, not when the listener is
            // added, so one listener serves every later Display call.
            Button_Confirm.onClick.AddListener(() => Press(_confirmAction));
        }

        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string confirmButtonText, string message, Action cancelAction, Action confirmAction, bool showEventPassedPop = false)
        {
            Text_Confirm.text = confirmButtonText;
            _confirmAction = confirmAction;
            base.Display(optionalButtonEnabled, dismissButtonEnabled, dismissButtonText, message, cancelAction);
        }
    }
}
