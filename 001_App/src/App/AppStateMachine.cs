/*
 * Builds every screen state of the mobile scene in Awake and passes itself to each state, so the
 * states reach the scene objects, managers and popups in the public fields below. The scene starts
 * in loadingState. GoToHomeState later picks the signed-in user's screen from the archived flag,
 * email verification and user type. ResetHomeStates clears what both home states keep, including
 * their static call-request listeners. ShowUI hides the enabled canvases around the in-app browser
 * and restores them afterwards.
 */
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
        /// <summary>
        /// Set in Awake. If more than one machine wakes, the last one to wake is kept.
        /// </summary>
        public static AppStateMachine Instance;

        #region Managers
        /// <summary>
        /// These and the other scene references are never assigned in this class. As public fields
        /// of a MonoBehaviour they are serialized, so their values come from the scene.
        /// </summary>
        public AppManager AppManager;
        /// <summary>
        /// GoToHomeState reads User for the archived flag and user type, and FirebaseUser for email
        /// verification.
        /// </summary>
        public AuthManager AuthManager;
        public StorageManager StorageManager;
        #endregion

        #region Invitations
        /// <summary>
        /// The console player sets this manager's redeemUrl when it loads the mobile scene.
        /// </summary>
        public BranchManager BranchManager;
        #endregion

        #region Popups, permissions and calls
        public PermissionManager PermissionManager;
        public AgoraManager AgoraManager;
        /// <summary>
        /// The console player's addquote command also reports its outcome through Display on this
        /// popup and the success popup below.
        /// </summary>
        public MessagePopup Popup_ErrorMessagePopup;
        public MessagePopup Popup_SuccessMessagePopup;
        /// <summary>
        /// Three fields share the ConfirmationPopup_Title type, so only the field name tells them
        /// apart in code.
        /// </summary>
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
        public MessageListener MessageListener;
        public FirebaseCloudMessagingManager FirebaseCloudMessagingManager;
        #endregion

        #region HomeState
        /// <summary>
        /// The scene references below are grouped by screen, and each field's prefix names the
        /// screen it belongs to.
        /// </summary>
        public Canvas homeState_Canvas;
        public Button homeState_Button_Register;
        public Button homeState_Button_Login;
        #endregion

        #region Accounts
        /// <summary>
        /// GoToHomeState leads to the email verification screen and the archived notice screen in
        /// this group.
        /// </summary>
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

        /// <summary>
        /// HideInInspector keeps these fields out of the Inspector, since Awake creates them in
        /// code. They stay public, so code can reach them by name, as the console player's enter
        /// command does by reflection. loadingState is the state GetInitialState returns.
        /// </summary>
        [HideInInspector] public LoadingState loadingState;
        [HideInInspector] public EmailVerificationState emailVerificationState;
        [HideInInspector] public ForgotPasswordState forgotPasswordState;
        [HideInInspector] public CustomerArchivedNotificationState customerArchivedNotificationState;
        [HideInInspector] public CustomerHomeState customerHomeState;
        [HideInInspector] public SalespersonHomeState salespersonHomeState;
        [HideInInspector] public CustomerSettingsState customerSettingsState;
        /// <summary>
        /// The admin and user settings states reuse CustomerSettingsState, and only the name given
        /// in Awake tells them apart.
        /// </summary>
        [HideInInspector] public CustomerSettingsState salespersonAdminSettingsState;
        [HideInInspector] public CustomerSettingsState salespersonUserSettingsState;

        /// <summary>
        /// Sends the signed-in user to their home: an archived user to the archived notice, an unverified
        /// email to the verification first unless skipEmailVerification. existingProfile (an invitation
        /// accepted again) changes nothing here.
        /// </summary>
        public void GoToHomeState(bool skipEmailVerification = false, bool existingProfile = false)
        {
            // The order decides ties. An archived user with an unverified email still goes to the
            // archived notice, and only a non-archived user can reach verification. Every user
            // type other than Salesperson lands on the customer home.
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
            // Clear resets the two instances. The listeners and flags below are static, so they
            // outlive any instance and are reset separately for both home state types.
            customerHomeState.Clear();
            salespersonHomeState.Clear();
            CustomerHomeState.callRequestListener.StopListening();
            // The flag is cleared together with stopping the listener, so it never reports a
            // registration that has been stopped.
            CustomerHomeState.HasRegisteredForCallRequest = false;
            SalespersonHomeState.callRequestListener.StopListening();
            SalespersonHomeState.HasRegisteredForCallRequest = false;
            // Only the customer home has an IconsSet flag to reset.
            CustomerHomeState.IconsSet = false;
        }
        #endregion

        #region Projects and quotes
        public BoldSignManager BoldSignManager;
        public WebViewManager WebViewManager;
        public PdfViewerPopup Popup_ViewerPdf;

        /// <summary>
        /// customerProjectsState is a plain State whose name is its field name.
        /// </summary>
        [HideInInspector] public State customerProjectsState;
        [HideInInspector] public ARMeasuringTapeState ARMeasurementState;

        /// <summary>
        /// Starts as an empty array, so ShowUI(true) before any hide enables nothing.
        /// </summary>
        private Canvas[] _canvasesHiddenForBrowser = new Canvas[0];

        /// <summary>
        /// Hides the screens' canvases while the in-app browser is shown, and shows them again.
        /// </summary>
        public void ShowUI(bool show)
        {
            // Hiding records exactly the canvases enabled at that moment under this object, and
            // showing re-enables only those, so canvases that were already off stay off.
            // GetComponentsInChildren skips inactive objects, so their canvases are neither
            // recorded nor touched. Hide and show must alternate: a second hide records nothing,
            // because every canvas is already off, and the next show then restores none.
            if (!show)
            {
                _canvasesHiddenForBrowser = System.Array.FindAll(GetComponentsInChildren<Canvas>(), canvas => canvas.enabled);
            }

            // Showing reuses the recorded list, so repeated ShowUI(true) calls re-enable the same
            // canvases again.
            foreach (Canvas canvas in _canvasesHiddenForBrowser)
            {
                canvas.enabled = show;
            }
        }
        #endregion

        #region Salesperson
        /// <summary>
        /// Scene references for the salesperson's main bar, home, team list and team screens. Only
        /// the states in this region are built in Awake.
        /// </summary>
        public Canvas SalespersonViewsMain_Canvas;
        public Button SalespersonViewsMain_Button_Home;
        public Button SalespersonViewsMain_Button_Projects;
        public Button SalespersonViewsMain_Button_Clients;
        public Button SalespersonViewsMain_Button_Chat;
        public Button SalespersonViewsMain_Button_Team;
        public TMP_Text SalespersonViewsMain_Label_MessagesCounter;
        public Canvas SalespersonViewsMain_Canvas_HomeSelected;
        public Canvas SalespersonViewsMain_Canvas_TeamSelected;
        public Canvas SalespersonViewsHome_Canvas;
        public SalespersonActivityListScroller.ScrollerController SalespersonActivityListScroller_Scroller_Controller;
        public TMP_Text SalespersonViewsHome_Text_ActivityCount;
        public GameObject SalespersonViewsHome_GameObject_NoActivities;
        public Button SalespersonViewsHome_Button_CreateNewActivity;
        public Button SalespersonViewsHome_Button_FilterActivities;
        public Button SalespersonViewsHome_Button_Measure;
        public Button SalespersonViewsHome_Button_Settings;
        public Canvas SalespersonViewsTeamList_Canvas;
        public Button SalespersonViewsTeamList_Button_Back;
        public Button SalespersonViewsTeamList_Button_AddTeamMember;
        public Button SalespersonViewsTeamList_Button_Invitations;
        public TeamListScroller.ScrollerController TeamListScroller_Scroller_Controller;
        public GameObject SalespersonViewsTeamList_GameObject_NoMembersLabel;
        public Canvas SalespersonViewsTeam_Canvas;
        public TMP_Text SalespersonViewsTeam_TeamCounter;
        public TMP_Text SalespersonViewsTeam_ProjectCounter;
        public Button SalespersonViewsTeam_ProjectButton;
        public Button SalespersonViewsTeam_TeamListButton;

        /// <summary>
        /// The team list, team and call states have their own types. The other salesperson states
        /// are plain States named after their fields.
        /// </summary>
        [HideInInspector] public SalespersonTeamListState salespersonTeamListState;
        [HideInInspector] public SalespersonTeamState salespersonTeamState;
        [HideInInspector] public State salespersonProjectsState;
        [HideInInspector] public State salespersonChatListState;
        [HideInInspector] public State salespersonClientsState;
        [HideInInspector] public State salespersonCreateActivityState;
        /// <summary>
        /// Salesperson and customer calls both use CallState and differ only by the name passed in
        /// Awake.
        /// </summary>
        [HideInInspector] public CallState salespersonCallState;
        [HideInInspector] public State sendInvitesEmailListState;
        [HideInInspector] public State salespersonInvitationsState;
        [HideInInspector] public State salespersonScheduleState;
        [HideInInspector] public State salespersonEditAvailabilityScheduleState;
        #endregion

        #region Customer home
        /// <summary>
        /// Scene references for the customer's main bar and home screen. The home screen's call,
        /// scheduling and project panels are separate GameObjects.
        /// </summary>
        public Canvas CustomerViewsMain_Canvas;
        public Button CustomerViewsMain_Button_Home;
        public Button CustomerViewsMain_Button_Projects;
        public Button CustomerViewsMain_Button_Chat;
        public Button CustomerViewsMain_Button_Files;
        public TMP_Text CustomerViewsMain_Label_MessagesCounter;
        public Image CustomerViewsMain_Image_HomeUnselected;
        public Canvas CustomerViewsMain_Canvas_HomeSelected;
        public Canvas CustomerViewsHome_Canvas;
        public Scrollbar CustomerViewsHome_Scrollbar;
        public GameObject CustomerViewsHome_Canvas_Calls_Panel;
        public GameObject CustomerViewsHome_Canvas_Projects_Panel;
        public Button CustomerViewsHome_Button_Settings;
        public Button CustomerViewsHome_Button_CreateFirstProject;
        public Button CustomerViewsHome_Button_Project;
        public Button CustomerViewsHome_Button_AllProjects;
        public Button CustomerViewsHome_Button_ScheduleCall;
        public Button CustomerViewsHome_Canvas_Button_CallExists_CancelCall;
        public Button CustomerViewsHome_Canvas_Button_CallExists_Reschedule;
        public Button CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton;
        public Button CustomerViewsHome_Canvas_Button_Measure;
        public Countdown CustomerViewsHome_Countdown;
        public TMP_Text CustomerViewsHome_Text_Date;
        public TMP_Text CustomerViewsHome_Text_LastEditedProject;
        public TMP_Text CustomerViewsHome_Text_CustomerName;
        public TMP_Text CustomerViewsHome_Text_SalespersonName;
        public TMP_Text CustomerViewsHome_SalesName;
        public TMP_Text CustomerViewsHome_SalesNameJoin;
        public TMP_Text CustomerViewsHome_SalesNameProject;
        public GameObject CustomerViewsHome_Canvas_CreateFirstProject;
        public GameObject CustomerViewsHome_Canvas_ShowLastEditedProject;
        public GameObject CustomerViewsHome_Canvas_Panel_CallExists;
        public GameObject CustomerViewsHome_Canvas_Panel_ScheduleCall;
        public GameObject CustomerViewsHome_Canvas_Panel_CallExists_Countdown;
        public GameObject CustomerViewsHome_Canvas_Panel_SalesPerson_Small;
        public IconImage CustomerViewsHome_SalesPersonAvatar;
        public IconImage CustomerViewsHome_SalesPersonCallAvatar;
        public IconImage CustomerViewsHome_SalesPersonCallAvatarJoin;
        public IconImage CustomerViewsHome_SalesPersonProjectAvatar;
        public IconImage CustomerViewsHome_CompanyLogo;

        /// <summary>
        /// These customer states are plain States except customerCallState, and each is named after
        /// its field.
        /// </summary>
        [HideInInspector] public State customerChatListState;
        [HideInInspector] public State customerFilesState;
        [HideInInspector] public State customerProductsListState;
        [HideInInspector] public State customerProjectInfo;
        [HideInInspector] public State customerScheduleState;
        [HideInInspector] public CallState customerCallState;
        #endregion

        #region AR measuring
        /// <summary>
        /// The Yellow and Blue field sets below each pair a point prefab with a line renderer, a
        /// distance group, a label and a background sprite.
        /// </summary>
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

        /// <summary>
        /// The instant measurement state has its own type. The two project overview states after it
        /// are plain States.
        /// </summary>
        [HideInInspector] public ARInstantMeasurementState ARInstantMeasurementState;
        [HideInInspector] public State customerProjectOverviewNewState;
        [HideInInspector] public State salespersonProjectOverviewNewState;
        #endregion

        #region AR project visualization
        /// <summary>
        /// Managers and scene references used by the AR project visualization screen, whose state
        /// is built in Awake like the others.
        /// </summary>
        public LeanManager LeanManager;
        public PigletManager PigletManager;
        public VisualizeModelScrollerController CustomerViewsARProjectVisualization_ModelScrollController;
        public Canvas CustomerViewsARProjectVisualization_Canvas;
        public Canvas CustomerViewsARProjectVisualization_Canvas_TapToContinue;
        public GameObject CustomerViewsARProjectVisualization_GameObject_ProductParent;
        public GameObject CustomerViewsARProjectVisualization_GameObject_TapToPlace;
        public GameObject CustomerViewsARProjectVisualization_GameObject_Unlocked;
        public Button CustomerViewsARProjectVisualization_Button_Back;
        public Button CustomerViewsARProjectVisualization_Button_Unplace;
        public TMP_Text CustomerViewsARProjectVisualization_Text_ProjectName;
        public TMP_Text CustomerViewsARProjectVisualization_Text_ProductName;
        public Canvas bothUserViewsTakePhoto_Canvas;
        public Button bothUserViewsTakePhoto_BackButton;
        public Button bothUserViewsTakePhoto_Button;

        [HideInInspector] public ARProjectVisualizationState aRProjectVisualizationState;
        #endregion

        #region States
        /// <summary>
        /// homeState has its own type. The register and second login step states are plain States
        /// named after their fields.
        /// </summary>
        [HideInInspector] public HomeState homeState;
        [HideInInspector] public State salespersonAdminRegisterState;
        [HideInInspector] public State loginStep2State;
        #endregion

        /// <summary>
        /// Builds every state and passes this machine to each. GetInitialState returns
        /// loadingState, which stays null until this runs. States built as plain State get nameof
        /// their field as their name, so the name PrintState shows is the same field name the
        /// console player's enter command accepts.
        /// </summary>
        private void Awake()
        {
            // Instance is assigned before any state is constructed.
            Instance = this;

            homeState = new HomeState(this);
            salespersonAdminRegisterState = new State(nameof(salespersonAdminRegisterState), this);
            loginStep2State = new State(nameof(loginStep2State), this);

            loadingState = new LoadingState(this);
            emailVerificationState = new EmailVerificationState(this);
            forgotPasswordState = new ForgotPasswordState(this);
            customerArchivedNotificationState = new CustomerArchivedNotificationState(this);
            customerHomeState = new CustomerHomeState(this);
            salespersonHomeState = new SalespersonHomeState(this);
            // The three settings states are separate instances of one type, each named after its
            // own field.
            customerSettingsState = new CustomerSettingsState(nameof(customerSettingsState), this);
            salespersonAdminSettingsState = new CustomerSettingsState(nameof(salespersonAdminSettingsState), this);
            salespersonUserSettingsState = new CustomerSettingsState(nameof(salespersonUserSettingsState), this);

            customerProjectsState = new State(nameof(customerProjectsState), this);
            ARMeasurementState = new ARMeasuringTapeState(this);

            salespersonTeamListState = new SalespersonTeamListState(this);
            salespersonTeamState = new SalespersonTeamState(this);
            salespersonProjectsState = new State(nameof(salespersonProjectsState), this);
            salespersonChatListState = new State(nameof(salespersonChatListState), this);
            salespersonClientsState = new State(nameof(salespersonClientsState), this);
            salespersonCreateActivityState = new State(nameof(salespersonCreateActivityState), this);
            salespersonCallState = new CallState(nameof(salespersonCallState), this);
            sendInvitesEmailListState = new State(nameof(sendInvitesEmailListState), this);
            salespersonInvitationsState = new State(nameof(salespersonInvitationsState), this);
            salespersonScheduleState = new State(nameof(salespersonScheduleState), this);
            salespersonEditAvailabilityScheduleState = new State(nameof(salespersonEditAvailabilityScheduleState), this);

            customerChatListState = new State(nameof(customerChatListState), this);
            customerFilesState = new State(nameof(customerFilesState), this);
            customerProductsListState = new State(nameof(customerProductsListState), this);
            customerProjectInfo = new State(nameof(customerProjectInfo), this);
            customerScheduleState = new State(nameof(customerScheduleState), this);
            customerCallState = new CallState(nameof(customerCallState), this);

            ARInstantMeasurementState = new ARInstantMeasurementState(this);
            customerProjectOverviewNewState = new State(nameof(customerProjectOverviewNewState), this);
            salespersonProjectOverviewNewState = new State(nameof(salespersonProjectOverviewNewState), this);

            aRProjectVisualizationState = new ARProjectVisualizationState(this);
        }

        /// <summary>
        /// Every run begins at loadingState; later screens are entered through ChangeState.
        /// </summary>
        protected override State GetInitialState()
        {
            return loadingState;
        }
    }
}
