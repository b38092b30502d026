using System;

namespace App
{
    /// <summary>
    /// A message that the user closes with "Got it".
    /// </summary>
    public class GotItPopup : ConfirmationPopup
    {
        public void Open(string message, Action onClose = null)
        {
            Display(false, false, "Got it", message, onClose);
        }
    }
}
