using Aldalix.FiniteStateMachine;
using App;
using UnityEngine;

namespace Desktop
{
    /// <summary>
    /// The desktop scene's state machine: its screens reach the scene's managers, popups and panels through
    /// its fields.
    /// </summary>
    public class DesktopStateMachine : StateMachine
    {
        public static DesktopStateMachine Instance;

        public AuthManager AuthManager;
        public StorageManager StorageManager;
        public BoldSignManager BoldSignManager;
        public MessagePopup Popup_ErrorMessagePopup;
        public PdfViewerPopup Popup_ViewerPdf;
        public GameObject MainPanel;

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Hides the main panel while the in-app browser is shown.
        /// </summary>
        public void ShowMainPanel(bool show)
        {
            MainPanel.SetActive(show);
        }
    }
}
