/*
 * Is the desktop scene's one state machine and its shared registry: each screen state is given
 * this machine and reaches managers, popups, panels and the other states through these public,
 * Inspector-wired fields. Awake publishes the instance and builds every state, some plain named
 * State objects and some subclasses. GetInitialState always starts on the sign-in home state, and
 * for a remembered Firebase user also loads that user's document in a coroutine. A loaded user
 * goes through InitialChecks, then the home state is cleared and the salesperson home entered; a
 * failed load shows the error popup.
 */
using System;
using Aldalix.FiniteStateMachine;
using App;
using EmailScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    /// <summary>
    /// The desktop scene's state machine: its screens reach the scene's managers, popups and panels through
    /// its fields.
    /// </summary>
    public class DesktopStateMachine : StateMachine
    {
        /// <summary>
        /// Set in Awake with no check for a second machine, so the last machine to wake is the one
        /// reached here.
        /// </summary>
        public static DesktopStateMachine Instance;

        #region Managers
        /// <summary>
        /// GetInitialState and the user load use AuthManager and AppManager, so both must be
        /// assigned in the scene.
        /// </summary>
        public AppManager AppManager;
        public AuthManager AuthManager;
        public StorageManager StorageManager;
        public BoldSignManager BoldSignManager;
        public AutoLogoutManager AutoLogoutManager;
        public FirebaseFunctionsManager FirebaseFunctionsManager;
        public PermissionManager PermissionManager;
        #endregion

        #region Popups
        /// <summary>
        /// Two fields hold the ConfirmationPopup_Title type, so a screen picks its popup instance
        /// by field, not by type; the error popup is the one a failed user load shows.
        /// </summary>
        public MessagePopup Popup_ErrorMessagePopup;
        public MessagePopup Popup_SuccessMessagePopup;
        public ConfirmationPopup_Title Popup_ConfirmationPopup_Title;
        public ConfirmationPopup_TitleSubtitle Popup_ConfirmationPopup_Title_ColorsReverted;
        public ConfirmationPopup_Title Popup_ConfirmationPopup_PermissionRequirement;
        public ConfirmationPopup_TitleSubtitleDatetime Popup_ConfirmationPopup_TitleSubtitleDatetime;
        public ConfirmationPopup SalespersonViewsClients_ConfirmationPopup_CallRequest;
        public GotItPopup GotIt_Popup;
        public PdfViewerPopup Popup_ViewerPdf;
        #endregion

        #region Main panel and side menu
        /// <summary>
        /// MainPanel is the object ShowMainPanel turns on and off.
        /// </summary>
        public GameObject MainPanel;
        public SideMenu SideMenu;
        public Button MainBackButton;
        public SchedulePanel salespersonSchedulePanel;
        #endregion

        #region Company settings
        /// <summary>
        /// Company settings widgets: the home CTA sub-screen has one toggle per option, and the
        /// auto-logout sub-screen one per choice, never, 15 minutes, 30 minutes and one hour.
        /// </summary>
        public Canvas AdminCompanySettings_Canvas;
        public Button AdminCompanySettings_BackButton;
        public Button AdminCompanySettings_HomeCTA_Button;
        public Button AdminCompanySettings_ProjectCTA_Button;
        public Button AdminCompanySettings_AutoLogout_Button;
        public TMP_Text AdminCompanySettings_HomeCTA_Label;
        public TMP_Text AdminCompanySettings_ProjectCTA_Label;
        public TMP_Text AdminCompanySettings_AutoLogout_Label;
        public Canvas AdminHomeScreenCTAState_Canvas;
        public Toggle AdminHomeScreenCTAState_CallToggle;
        public Toggle AdminHomeScreenCTAState_ProjectToggle;
        public Button AdminHomeScreenCTAState_BackButton;
        public Button AdminHomeScreenCTAState_SaveButton;
        public Canvas AdminAutoLogoutSettings_Canvas;
        public Button AdminAutoLogoutSettings_BackButton;
        public Button AdminAutoLogoutSettings_SaveButton;
        public Toggle AdminAutoLogoutSettings_NeverToggle;
        public Toggle AdminAutoLogoutSettings_15MinToggle;
        public Toggle AdminAutoLogoutSettings_30MinToggle;
        public Toggle AdminAutoLogoutSettings_1HToggle;
        #endregion

        #region Team
        /// <summary>
        /// Team screens: a member's profile with archive and restore buttons, the change of a
        /// customer's assigned salesperson with its ChangeAssignedTeamMemberScrollerController
        /// list, and the invite email list with its sent screen.
        /// </summary>
        public Canvas SalespersonViewsAdminTeamMembersProfileInformation_Canvas;
        public Button SalespersonViewsAdminTeamMembersProfileInformation_Button_Back;
        public Button SalespersonViewsAdminTeamMembersProfileInformation_Button_GoToChat;
        public Button SalespersonViewsAdminTeamMembersProfileInformation_Button_CallViaApp;
        public Button SalespersonViewsAdminTeamMembersProfileInformation_Button_Email;
        public Button SalespersonViewsAdminTeamMembersProfileInformation_Button_Archive;
        public Button SalespersonViewsAdminTeamMembersProfileInformation_Button_Restore;
        public TMP_Text SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonName;
        public TMP_Text SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonEmail;
        public TMP_Text SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonPhoneNumber;
        public TMP_Text SalespersonViewsAdminTeamMembersProfileInformation_Text_UserType;
        public Canvas SalespersonViewsAdminChangeAssignedTeamMember_Canvas;
        public Button SalespersonViewsAdminChangeAssignedTeamMember_Button_Back;
        public Button SalespersonViewsAdminChangeAssignedTeamMember_Button_SaveChanges;
        public TMP_Text SalespersonViewsAdminChangeAssignedTeamMember_Text_CustomerName;
        public ChangeAssignedTeamMemberScrollerController SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController;
        public Canvas SalespersonViewsSendInvitesEmailListState_Canvas;
        public Button SalespersonViewsSendInvitesEmailListState_Button_SendInvites;
        public Button SalespersonViewsSendInvitesEmailListState_Button_AddInvite;
        public Button SalespersonViewsSendInvitesEmailListState_Button_Back;
        public EmailScrollerController SalespersonViewsSendInvitesEmailListState_EmailScrollerController;
        public Canvas SalespersonViewsInvitationsSentState_Canvas;
        public Button SalespersonViewsInvitationsSentState_Button_GoToHomepage;
        #endregion

        #region Registration, products and archived notice
        /// <summary>
        /// Registration form, admin products list and the archived-account notice with its email
        /// text.
        /// </summary>
        public Canvas SalespersonRegisterInformation_Canvas;
        public TMP_InputField SalespersonRegisterInformation_InputField_Firstname;
        public TMP_InputField SalespersonRegisterInformation_InputField_Lastname;
        public TMP_InputField SalespersonRegisterInformation_InputField_Phone;
        public TMP_Dropdown SalespersonRegisterInformation_Dropdown_CountryCode;
        public TMP_InputField SalespersonRegisterInformation_InputField_CompanyName;
        public Button SalespersonRegisterInformation_Button_Continue;
        public Canvas SalespersonViewsAdminProductsPanel_Canvas;
        public Button SalespersonViewsAdminProductsPanel_Button_Back;
        public Button SalespersonViewsAdminProductsPanel_Button_AddProduct;
        public TMP_Text SalespersonViewsAdminProductsPanel_Label_None;
        public AdminProductListScroller.ScrollerController AdminProductListScroller_Scroller_Controller;
        public Canvas ArchivedNotificationState_Canvas;
        public TMP_Text ArchivedNotification_Email_Text;
        #endregion

        #region Project overview
        /// <summary>
        /// Project overview: a main CanvasGroup and four section groups, each section with a
        /// toggle, a counter and a scroller controller, plus ProjectPanel side panels and the
        /// popups opened from the overview.
        /// </summary>
        public Canvas ProjectOverviewCanvas;
        public CanvasGroup ProjectOverviewMainCanvasGroup;
        public CanvasGroup ProjectOverviewMeasurementCanvasGroup;
        public CanvasGroup ProjectOverviewContributorsCanvasGroup;
        public CanvasGroup ProjectOverviewPhotosCanvasGroup;
        public CanvasGroup ProjectOverviewSharedFilesCanvasGroup;
        public Toggle ProjectOverviewMeasurementToggle;
        public Toggle ProjectOverviewContributorsToggle;
        public Toggle ProjectOverviewPhotosToggle;
        public Toggle ProjectOverviewFilesSharedToggle;
        public Toggle ProjectOverviewButtonDotMenu;
        public GameObject MenuPanel;
        public Button ProjectOverviewButtonBack;
        public Button ProjectOverviewCallViaAppButton;
        public Button ProjectOverviewGroupChatButton;
        public Button ProjectOverviewModelsButton;
        public Button ProjectViewDocumentButton;
        public Button ProjectInfoButton;
        public Button ProjectRenameButton;
        public Button ProjectArchiveButton;
        public Button ProjectRestoreButton;
        public Button ProjectActionButton;
        public TMP_Text ProjectOverviewActionLabel;
        public RectTransform ProjectOverviewCallViaAppButtonRect;
        public RectTransform ProjectOverviewGroupChatButtonRect;
        public TMP_Text ProjectOverviewProjectNameLabel;
        public TMP_Text ProjectOverviewProjectProductCategoryNameLabel;
        public GameObject ProductCategoryPanel;
        public IconImage ProductCategoryIcon;
        public IconImage ProductModelIcon;
        public TMP_Text ProjectOverviewModelName;
        public TMP_Text ProjectOverviewSelectButtonLabel;
        public TMP_Text ProjectOverviewMeasurementsCounter;
        public TMP_Text ProjectOverviewContributorsCounter;
        public TMP_Text ProjectOverviewPhotosCounter;
        public TMP_Text ProjectOverviewFilesCounter;
        public RectTransform YellowInfoPanel;
        public TMP_Text YellowInfoTitleLabel;
        public TMP_Text YellowInfoSubTitleLabel;
        public RectTransform GreenInfoPanel;
        public RectTransform ScrollPanelRect;
        public ProjectMeasurementsScrollerController ProjectMeasurements_ScrollerController;
        public Button ProjectMeasurements_Button_AddMeasurement;
        public GameObject ProjectMeasurements_GameObject_PreferredModelPanel;
        public GameObject ProjectMeasurements_GameObject_NoMeasurementsPanel;
        public ProjectContributorsScrollerController ProjectContributors_ScrollerController;
        public Button ProjectContributors_Button_AddСontributor;
        public ProjectPhotosScrollerController ProjectPhotos_ScrollerController;
        public FilePicker ProjectPhotos_FilePicker;
        public GameObject ProjectPhotos_NoPhotosPanel;
        public SharedFilesScrollerController ProjectSharedFiles_ScrollerController;
        public FilePicker ProjectSharedFiles_FilePicker;
        public GameObject ProjectSharedFiles_NoFilesPanel;
        public ProjectPanel SelectPrefferedProjectModelPanel;
        public ProjectPanel SelectProjectGroupCallParticipantsPanel;
        public ProjectPanel ProjectInfoPanel;
        public ProjectPanel ProjectInviteContributorPanel;
        public ProjectPanel PhotoInfoPanel;
        public ProjectPanel FileInfoPanel;
        public ProjectPanel ProjectRequestToSignPanel;
        public ConfirmationPopup_TitleInput Popup_ConfirmationPopup_TitleInput;
        public MeasurementDescriptionPopup AR_Popup_MeasurementDescription;
        public Popup deleteDownloadViewPopup;
        #endregion

        #region States
        /// <summary>
        /// Hidden from the Inspector because Awake builds them in code; fields typed as a subclass
        /// let callers reach that state's own members without a cast.
        /// </summary>
        [HideInInspector] public State homeState;
        [HideInInspector] public State salespersonHomeState;
        [HideInInspector] public State salespersonChatState;
        [HideInInspector] public DesktopCallState salespersonCallState;
        [HideInInspector] public DesktopProjectOverviewState projectOverviewState;
        [HideInInspector] public State salespersonProcessQuotingState;
        [HideInInspector] public State projectGroupChatState;
        [HideInInspector] public State salespersonAdminAddEditProductsState;
        [HideInInspector] public State adminProjectOverviewCTASettings;
        [HideInInspector] public DesktopCompanySettingsState adminCompanySettingsState;
        [HideInInspector] public DesktopAdminHomeScreenCTAState adminCompanyHomeCtaState;
        [HideInInspector] public DesktopAdminAutoLogoutSettingsState adminAutoLogoutSettingsState;
        [HideInInspector] public DesktopAdminTeamProfileState adminTeamProfileState;
        [HideInInspector] public DesktopAdminChangeAssignedTeamMemberState adminChangeAssignedTeamMemberState;
        [HideInInspector] public DesktopAdminInviteMembersState sendInvitesState;
        [HideInInspector] public SendInvitesGoToHomepageDesktop invitationsSentState;
        [HideInInspector] public DesktopAdminPersonalInformationState adminPersonalInformationState;
        [HideInInspector] public DesktopAdminProductsState adminProductsState;
        [HideInInspector] public DesktopArchivedNotificationState archivedNotificationState;
        #endregion

        private void Awake()
        {
            // Instance is set before any state is built, so a state constructor can already reach
            // the machine through it.
            Instance = this;

            // nameof gives each plain state its field's name, so renaming a field also renames its
            // state.
            homeState = new State(nameof(homeState), this);
            salespersonHomeState = new State(nameof(salespersonHomeState), this);
            salespersonChatState = new State(nameof(salespersonChatState), this);
            salespersonCallState = new DesktopCallState(nameof(salespersonCallState), this);
            projectOverviewState = new DesktopProjectOverviewState(this);
            salespersonAdminAddEditProductsState = new State(nameof(salespersonAdminAddEditProductsState), this);
            adminProjectOverviewCTASettings = new State(nameof(adminProjectOverviewCTASettings), this);
            adminCompanySettingsState = new DesktopCompanySettingsState(this);
            adminCompanyHomeCtaState = new DesktopAdminHomeScreenCTAState(this);
            adminAutoLogoutSettingsState = new DesktopAdminAutoLogoutSettingsState(this);
            adminTeamProfileState = new DesktopAdminTeamProfileState(this);
            adminChangeAssignedTeamMemberState = new DesktopAdminChangeAssignedTeamMemberState(this);
            sendInvitesState = new DesktopAdminInviteMembersState(this);
            invitationsSentState = new SendInvitesGoToHomepageDesktop(this);
            adminPersonalInformationState = new DesktopAdminPersonalInformationState(this);
            adminProductsState = new DesktopAdminProductsState(this);
            archivedNotificationState = new DesktopArchivedNotificationState(this);
            salespersonProcessQuotingState = new State(nameof(salespersonProcessQuotingState), this);
            projectGroupChatState = new State(nameof(projectGroupChatState), this);
        }

        /// <summary>
        /// The sign-in screen; a remembered account is signed back in and sent home from there.
        /// </summary>
        protected override State GetInitialState()
        {
            // Both are required: a remembered choice with no Firebase user signs no one in, and a
            // Firebase user without the choice stays on sign-in.
            if (AuthManager.RememberUserCredentials && AuthManager.FirebaseUser != null)
            {
                // Raised before the coroutine starts and lowered by whichever of OnUserLoaded and
                // OnUserLoadFailed runs.
                AppManager.SetLoadingScreen(true);
                // A User built from the Firebase uid loads its document in a coroutine run by this
                // MonoBehaviour, reporting to one of the two methods below.
                StartCoroutine(new User(AuthManager.FirebaseUser.UserId).GetWithTask<User>(OnUserLoaded, OnUserLoadFailed));
            }
            // Returned in every case, so a remembered user first sees the sign-in screen and is
            // moved on only when the load ends.
            return homeState;
        }

        private void OnUserLoaded(User user)
        {
            // A null user is treated as a failed load, with a fixed message.
            if (user == null)
            {
                OnUserLoadFailed("Could not find user");
                return;
            }

            // The loading screen is lowered before the checks, so an archived user reaches the
            // notice with it hidden.
            AppManager.SetLoadingScreen(false);
            AuthManager.SetUser(user);
            // Only a user who passes InitialChecks gets the home state cleared and entered.
            InitialChecks(() =>
            {
                ResetHomeStates();
                ChangeState(salespersonHomeState);
            });
        }

        private void OnUserLoadFailed(string error)
        {
            AppManager.SetLoadingScreen(false);
            Popup_ErrorMessagePopup.Display(error, 3);
        }

        /// <summary>
        /// Checks the user just set: an archived one is sent to the archived notice, any other goes on with onCompleted.
        /// </summary>
        public void InitialChecks(Action onCompleted)
        {
            // AuthManager.User is read with no null check, so it must be set first, as
            // OnUserLoaded does with SetUser.
            if (AuthManager.User.IsArchived)
            {
                // onCompleted is not called for an archived user, so whatever it would do, such as
                // entering the home state, is skipped.
                ChangeState(archivedNotificationState);
                return;
            }
            onCompleted();
        }

        /// <summary>
        /// Drops what the home state holds of the previous user.
        /// </summary>
        public void ResetHomeStates()
        {
            // Clears salespersonHomeState, not homeState; OnUserLoaded calls this right before
            // entering it for a newly loaded user.
            salespersonHomeState.Clear();
        }

        /// <summary>
        /// Hides the main panel while the in-app browser is shown.
        /// </summary>
        public void ShowMainPanel(bool show)
        {
            // The same call hides and shows, so a caller that hid the panel must pass true to
            // bring it back.
            MainPanel.SetActive(show);
        }
    }
}
