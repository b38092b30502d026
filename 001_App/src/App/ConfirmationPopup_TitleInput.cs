using System;
using TMPro;

namespace App
{
    /// <summary>
    /// A title and an input field; confirming hands back what was typed, cut to the character limit
    /// (0: no limit).
    /// </summary>
    public class ConfirmationPopup_TitleInput : ConfirmationPopup_Title
    {
        public TMP_InputField InputField;

        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string confirmButtonText, string title, string inputText, Action cancelAction, Action confirmAction, Action<string> inputConfirmAction, bool showEventPassedPop = false, int characterLimit = 0)
        {
            InputField.characterLimit = characterLimit;
            InputField.text = inputText;
            base.Display(optionalButtonEnabled, dismissButtonEnabled, dismissButtonText, confirmButtonText, title, cancelAction, () =>
            {
                confirmAction?.Invoke();
                inputConfirmAction?.Invoke(InputField.text);
            }, showEventPassedPop);
        }
    }
}
