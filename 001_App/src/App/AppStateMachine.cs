using Aldalix.FiniteStateMachine;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// The mobile scene's state machine: each state is a screen, and the screens reach the scene's
    /// objects, managers and popups through its fields.
    /// </summary>
    public class AppStateMachine : StateMachine
    {
        public static AppStateMachine Instance;

        #region Managers
        public AppManager AppManager;
        public AuthManager AuthManager;
        public StorageManager StorageManager;
        #endregion

        #region Popups, permissions and calls
        public PermissionManager PermissionManager;
        public AgoraManager AgoraManager;
        public MessagePopup Popup_ErrorMessagePopup;
        public MessagePopup Popup_SuccessMessagePopup;
        public ConfirmationPopup_Title Popup_ConfirmationPopup_Title;
        public ConfirmationPopup_Title Popup_ConfirmationPopup_TitleCall;
        public ConfirmationPopup_Title Popup_ConfirmationPopup_PermissionRequirement;
        public ConfirmationPopup_TitleSubtitle Popup_ConfirmationPopup_TitleSubtitle;
        public ConfirmationPopup_TitleSubtitleDatetime Popup_ConfirmationPopup_TitleSubtitleDatetime;
        public ConfirmationPopup_TitleInput Popup_ConfirmationPopup_TitleInput;
        public GotItPopup GotIt_Popup;
        public NotificationPopup NotificationPopup;
        #endregion

        #region Session, messages and cloud managers
        public AutoLogoutManager AutoLogoutManager;
        public MessageListener MessageListener;
        public FirebaseCloudMessagingManager FirebaseCloudMessagingManager;
        public FirebaseFunctionsManager FirebaseFunctionsManager;
        #endregion

        #region HomeState
        public Canvas homeState_Canvas;
        public Button homeState_Button_Register;
        public Button homeState_Button_Login;
        #endregion

        #region States
        [HideInInspector] public HomeState homeState;
        [HideInInspector] public State salespersonAdminRegisterState;
        [HideInInspector] public State loginStep2State;
        #endregion

        private void Awake()
        {
            Instance = this;

            homeState = new HomeState(this);
            salespersonAdminRegisterState = new State(nameof(salespersonAdminRegisterState), this);
            loginStep2State = new State(nameof(loginStep2State), this);
        }

        protected override State GetInitialState()
        {
            return homeState;
        }
    }
}
