using Aldalix.FiniteStateMachine;
using TMPro;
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

        #region Invitations
        public BranchManager BranchManager;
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

        #region Accounts
        public Canvas bothUserViewsEmailVerification_Canvas;
        public Button bothUserViewsEmailVerification_Button_Back;
        public Button bothUserViewsEmailVerification_Button_Resend;
        public Button bothUserViewsEmailVerification_Button_Proceed;
        public Canvas forgotPassword_Canvas;
        public TMP_InputField forgotPassword_InputField_Email;
        public Button forgotPassword_Button_ResetPassword;
        public Button forgotPassword_Button_Back;
        public Scrollbar forgotPassword_Scrollbar;
        public Canvas customerArchivedNotification_Canvas;
        public Button customerArchivedNotification_Button_Back;
        public TMP_Text customerArchivedNotification_Email_Text;

        [HideInInspector] public LoadingState loadingState;
        [HideInInspector] public EmailVerificationState emailVerificationState;
        [HideInInspector] public ForgotPasswordState forgotPasswordState;
        [HideInInspector] public CustomerArchivedNotificationState customerArchivedNotificationState;
        [HideInInspector] public State customerHomeState;
        [HideInInspector] public State salespersonHomeState;
        [HideInInspector] public CustomerSettingsState customerSettingsState;
        [HideInInspector] public CustomerSettingsState salespersonAdminSettingsState;
        [HideInInspector] public CustomerSettingsState salespersonUserSettingsState;

        /// <summary>
        /// Sends the signed-in user to their home: an archived user to the archived notice, an unverified
        /// email to the verification first unless skipEmailVerification. existingProfile (an invitation
        /// accepted again) changes nothing here.
        /// </summary>
        public void GoToHomeState(bool skipEmailVerification = false, bool existingProfile = false)
        {
            if (AuthManager.User.IsArchived)
                ChangeState(customerArchivedNotificationState);
            else if (!skipEmailVerification && !AuthManager.FirebaseUser.IsEmailVerified)
                ChangeState(emailVerificationState);
            else
                ChangeState(AuthManager.User.UserType == User.UserTypes.Salesperson ? salespersonHomeState : customerHomeState);
        }

        /// <summary>
        /// Drops what the home states hold of the previous user.
        /// </summary>
        public void ResetHomeStates()
        {
            customerHomeState.Clear();
            salespersonHomeState.Clear();
        }
        #endregion

        #region Projects and quotes
        public BoldSignManager BoldSignManager;
        public WebViewManager WebViewManager;
        public PdfViewerPopup Popup_ViewerPdf;

        [HideInInspector] public State customerProjectsState;
        [HideInInspector] public State ARMeasurementState;
        [HideInInspector] public State aRProjectVisualizationState;

        private Canvas[] _canvasesHiddenForBrowser = new Canvas[0];

        /// <summary>
        /// Hides the screens' canvases while the in-app browser is shown, and shows them again.
        /// </summary>
        public void ShowUI(bool show)
        {
            if (!show)
            {
                _canvasesHiddenForBrowser = System.Array.FindAll(GetComponentsInChildren<Canvas>(), canvas => canvas.enabled);
            }

            foreach (Canvas canvas in _canvasesHiddenForBrowser)
            {
                canvas.enabled = show;
            }
        }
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

            loadingState = new LoadingState(this);
            emailVerificationState = new EmailVerificationState(this);
            forgotPasswordState = new ForgotPasswordState(this);
            customerArchivedNotificationState = new CustomerArchivedNotificationState(this);
            customerHomeState = new State(nameof(customerHomeState), this);
            salespersonHomeState = new State(nameof(salespersonHomeState), this);
            customerSettingsState = new CustomerSettingsState(nameof(customerSettingsState), this);
            salespersonAdminSettingsState = new CustomerSettingsState(nameof(salespersonAdminSettingsState), this);
            salespersonUserSettingsState = new CustomerSettingsState(nameof(salespersonUserSettingsState), this);

            customerProjectsState = new State(nameof(customerProjectsState), this);
            ARMeasurementState = new State(nameof(ARMeasurementState), this);
            aRProjectVisualizationState = new State(nameof(aRProjectVisualizationState), this);
        }

        protected override State GetInitialState()
        {
            return loadingState;
        }
    }
}
