/*
 * Shows an admin a summary of three company settings: the home call-to-action, the allowed project
 * call-to-actions and the auto-logout time. Each setting has a button that opens its own settings
 * state. Enter clears the labels, adds the listeners that Exit removes, and fetches the company
 * for the signed-in user's company id. The labels are filled from that fetch. A missing company or
 * a failed fetch shows an error and navigates back.
 */
using System;
using App;
using UnityEngine;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopCompanySettingsState : State
    {
        private DesktopStateMachine _sm;
        /// <summary>
        /// Replaced by the fetched company and set to null by Clear.
        /// </summary>
        private Company _company = new();

        public DesktopCompanySettingsState(DesktopStateMachine stateMachine) : base("DesktopCompanySettingsState", stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            // The labels are cleared so text from an earlier visit is not shown while loading. The
            // project label must start empty because FulfillProjectCtaLabel appends to it.
            _sm.AdminCompanySettings_HomeCTA_Label.text = "";
            _sm.AdminCompanySettings_ProjectCTA_Label.text = "";
            _sm.AdminCompanySettings_AutoLogout_Label.text = "";

            _sm.AdminCompanySettings_Canvas.enabled = true;
            _sm.AdminCompanySettings_BackButton.onClick.AddListener(OnButtonBackClicked);
            _sm.AdminCompanySettings_HomeCTA_Button.onClick.AddListener(OnHomeCTAClicked);
            _sm.AdminCompanySettings_ProjectCTA_Button.onClick.AddListener(OnProjectDefaultCTAClicked);
            _sm.AdminCompanySettings_AutoLogout_Button.onClick.AddListener(OnAutoLogoutClicked);

            Company company = new(_sm.AuthManager.User.CompanyId);

            this._sm.StartCoroutine(company.GetWithTask<Company>((company) =>
            {
                if (company == null)
                {
                    string error = "Could not find company";
                    Debug.LogError(error);
                    _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                    _sm.Back();
                    return;
                }

                this._company = company;
                // The home label depends only on ShowCalls.
                _sm.AdminCompanySettings_HomeCTA_Label.text = this._company.ShowCalls ? "Schedule a call" : "Create new project";
                FulfillProjectCtaLabel();
                _sm.AdminCompanySettings_AutoLogout_Label.text = GetAutoLogoutLabel();
                AppManager.SetLoadingScreen(false);
            }, OnFailure));
        }

        public override void Exit()
        {
            base.Exit();

            _sm.AdminCompanySettings_Canvas.enabled = false;
            _sm.AdminCompanySettings_BackButton.onClick.RemoveListener(OnButtonBackClicked);
            _sm.AdminCompanySettings_HomeCTA_Button.onClick.RemoveListener(OnHomeCTAClicked);
            _sm.AdminCompanySettings_ProjectCTA_Button.onClick.RemoveListener(OnProjectDefaultCTAClicked);
            _sm.AdminCompanySettings_AutoLogout_Button.onClick.RemoveListener(OnAutoLogoutClicked);
        }

        public override bool Validate()
        {
            return true;
        }

        public override void Clear()
        {
            base.Clear();
            this._company = null;
        }

        private void FulfillProjectCtaLabel()
        {
            // AllowedProjectOverviewCta is read as bit flags. Each ProjectCTA member whose bits
            // overlap it is appended in enum order. For example, flags holding two members give
            // "First, Second". A zero-valued member can never match.
            ProjectCTA allowedCTAs = (ProjectCTA)this._company.AllowedProjectOverviewCta;
            foreach(ProjectCTA cta in Enum.GetValues(typeof(ProjectCTA)))
            {
                if ((allowedCTAs & cta) != 0)
                {
                    // A separator is added only when the label already has text, so the list has
                    // no leading comma.
                    if (!string.IsNullOrWhiteSpace(_sm.AdminCompanySettings_ProjectCTA_Label.text))
                    {
                        _sm.AdminCompanySettings_ProjectCTA_Label.text += ", ";
                    }
                    _sm.AdminCompanySettings_ProjectCTA_Label.text += cta.ToSpacedString();
                }
            }
        }

        private string GetAutoLogoutLabel()
        {
            // Any unlisted value gives an empty label.
            return this._company.AutoLogoutTime switch
            {
                Company.AutoLogoutSettings.Hour => "1 hr of inactivity",
                Company.AutoLogoutSettings.Never => "Never",
                Company.AutoLogoutSettings.Minutes15 => "15 min of inactivity",
                Company.AutoLogoutSettings.Minutes30 => "30 min of inactivity",
                _ => "",
            };
        }

        private void OnButtonBackClicked()
        {
            this._sm.Back();
        }

        private void OnHomeCTAClicked()
        {
            this._sm.ChangeState(_sm.adminCompanyHomeCtaState);
        }
        private void OnProjectDefaultCTAClicked()
        {
            this._sm.ChangeState(_sm.adminProjectOverviewCTASettings);
        }
        private void OnAutoLogoutClicked()
        {
            this._sm.ChangeState(_sm.adminAutoLogoutSettingsState);
        }

        /// <summary>
        /// Used for fetch errors: shows the message, then navigates back.
        /// </summary>
        private void OnFailure(string error)
        {
            _sm.Popup_ErrorMessagePopup.Display(error, 3f);
            _sm.Back();
        }
    }
}
