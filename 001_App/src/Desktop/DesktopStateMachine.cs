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
        public static DesktopStateMachine Instance;

        #region Managers
        public AppManager AppManager;
        public AuthManager AuthManager;
        public StorageManager StorageManager;
        public BoldSignManager BoldSignManager;
        public AutoLogoutManager AutoLogoutManager;
        public FirebaseFunctionsManager FirebaseFunctionsManager;
        public PermissionManager PermissionManager;
        #endregion

        #region Popups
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
        public GameObject MainPanel;
        public SideMenu SideMenu;
        public Button MainBackButton;
        public SchedulePanel salespersonSchedulePanel;
        #endregion

        #region Company settings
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

        #region States
        [HideInInspector] public State homeState;
        [HideInInspector] public State salespersonHomeState;
        [HideInInspector] public State salespersonChatState;
        [HideInInspector] public DesktopCallState salespersonCallState;
        [HideInInspector] public State projectOverviewState;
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
            Instance = this;

            homeState = new State(nameof(homeState), this);
            salespersonHomeState = new State(nameof(salespersonHomeState), this);
            salespersonChatState = new State(nameof(salespersonChatState), this);
            salespersonCallState = new DesktopCallState(nameof(salespersonCallState), this);
            projectOverviewState = new State(nameof(projectOverviewState), this);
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
        }

        /// <summary>
        /// The sign-in screen; a remembered account is signed back in and sent home from there.
        /// </summary>
        protected override State GetInitialState()
        {
            if (AuthManager.RememberUserCredentials && AuthManager.FirebaseUser != null)
            {
                AppManager.SetLoadingScreen(true);
                StartCoroutine(new User(AuthManager.FirebaseUser.UserId).GetWithTask<User>(OnUserLoaded, OnUserLoadFailed));
            }
            return homeState;
        }

        private void OnUserLoaded(User user)
        {
            if (user == null)
            {
                OnUserLoadFailed("Could not find user");
                return;
            }

            AppManager.SetLoadingScreen(false);
            AuthManager.SetUser(user);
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
            if (AuthManager.User.IsArchived)
            {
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
            salespersonHomeState.Clear();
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
