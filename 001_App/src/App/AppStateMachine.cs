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
        [HideInInspector] public ARMeasuringTapeState ARMeasurementState;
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

        #region AR measuring
        public ARManager ARManager;
        public ScreenshotPopup Popup_Screenshot;
        public ScanRequiredMessagePopup Popup_ScanRequiredMessage;
        public MeasurementDescriptionPopup AR_Popup_MeasurementDescription;
        public ConfirmationPopup_TitleSubtitle CustomerViewsMeasurementAR_Popup_Measurement;
        public ConfirmationPopup_TitleSubtitle CustomerViewsMeasurementAR_Popup_InstantMeasure;
        public ConfirmationPopup_Buttons CustomerViewsMeasurementAR_Popup_ScreenshotPreview;
        public Canvas CustomerViewsMeasurementAR_Canvas_MainBackButton;
        public Canvas CustomerViewsMeasurementAR_Canvas_MainPanel;
        public Canvas CustomerViewsMeasurementAR_Canvas_MeasuringDropdown;
        public Canvas CustomerViewsMeasurementAR_Canvas_Panel_PhotoButton;
        public Canvas CustomerViewsMeasurementAR_Canvas_Panel_ScreenshotPreview;
        public TMP_Dropdown CustomerViewsMeasurementAR_MeasuringDropdown;
        public Button CustomerViewsMeasurementAR_Button_Back;
        public Button CustomerViewsMeasurementAR_Button_TakeScreenshot;
        public Button CustomerViewsMeasurementAR_Button_PhotoButton;
        public GameObject CustomerViewsMeasurementAR_GameObject_ARMeasureRoot;
        public GameObject CustomerViewsMeasurementAR_Prefab_MeasurementPoint_Yellow;
        public GameObject CustomerViewsMeasurementAR_Prefab_MeasurementPoint_Blue;
        public LineRenderer CustomerViewsMeasurementAR_LineRenderer_Yellow;
        public LineRenderer CustomerViewsMeasurementAR_LineRenderer_Blue;
        public Transform CustomerViewsMeasurementAR_DistanceGrp_Yellow;
        public Transform CustomerViewsMeasurementAR_DistanceGrp_Blue;
        public TMP_Text CustomerViewsMeasurementAR_DistanceLabel_Yellow;
        public TMP_Text CustomerViewsMeasurementAR_DistanceLabel_Blue;
        public SpriteRenderer CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Yellow;
        public SpriteRenderer CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Blue;

        [HideInInspector] public ARInstantMeasurementState ARInstantMeasurementState;
        [HideInInspector] public State customerProjectOverviewNewState;
        [HideInInspector] public State salespersonProjectOverviewNewState;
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
            ARMeasurementState = new ARMeasuringTapeState(this);
            aRProjectVisualizationState = new State(nameof(aRProjectVisualizationState), this);

            ARInstantMeasurementState = new ARInstantMeasurementState(this);
            customerProjectOverviewNewState = new State(nameof(customerProjectOverviewNewState), this);
            salespersonProjectOverviewNewState = new State(nameof(salespersonProjectOverviewNewState), this);
        }

        protected override State GetInitialState()
        {
            return loadingState;
        }
    }
}
