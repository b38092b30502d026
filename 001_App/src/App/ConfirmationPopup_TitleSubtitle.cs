using System;
using TMPro;

namespace App
{
    /// <summary>
    /// A title and a subtitle with a dismiss and a confirm button (also the colours-reverted popup).
    /// </summary>
    public class ConfirmationPopup_TitleSubtitle : ConfirmationPopup_Title
    {
        public TMP_Text Text_Subtitle;

        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string confirmButtonText, string title, string subtitle, Action cancelAction = null, Action onConfirm = null, bool showEventPassedPop = false)
        {
            Text_Subtitle.text = subtitle;
            base.Display(optionalButtonEnabled, dismissButtonEnabled, dismissButtonText, confirmButtonText, title, cancelAction, onConfirm, showEventPassedPop);
        }
    }
}
