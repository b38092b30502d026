using System;

namespace App
{
    /// <summary>
    /// A dismiss and a confirm button with no message (the photo preview, whose picture it holds).
    /// </summary>
    public class ConfirmationPopup_Buttons : ConfirmationPopup_Title
    {
        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string confirmButtonText, Action cancelAction, Action confirmAction)
        {
            Display(optionalButtonEnabled, dismissButtonEnabled, dismissButtonText, confirmButtonText, "", cancelAction, confirmAction);
        }
    }
}
