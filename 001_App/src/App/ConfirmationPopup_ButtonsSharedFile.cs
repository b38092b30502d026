using System;

namespace App
{
    /// <summary>
    /// A shared file's action panel beside its row; it keeps the file and where its buttons and a rename report.
    /// </summary>
    public class ConfirmationPopup_ButtonsSharedFile : ConfirmationPopup_Buttons
    {
        public SharedFile SharedFile;
        public ButtonPress OnButtonPress;
        public Action<string> OnFileRenamed;

        public bool IsOpened => gameObject.activeSelf;

        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string confirmButtonText, string message, Action cancelAction, Action confirmAction, ButtonPress onButtonPress, SharedFile sharedFile, Action<string> onFileRenamed, bool showEventPassedPop = false)
        {
            SharedFile = sharedFile;
            OnButtonPress = onButtonPress;
            OnFileRenamed = onFileRenamed;
            Display(optionalButtonEnabled, dismissButtonEnabled, dismissButtonText, confirmButtonText, message, cancelAction, confirmAction, showEventPassedPop);
        }
    }
}
