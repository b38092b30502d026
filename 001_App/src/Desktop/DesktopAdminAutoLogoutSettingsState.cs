/*
 * Lets an admin view and change the company's automatic logout time through four toggles. Enter
 * turns on the loading screen, loads the signed-in user's company, marks the matching toggle,
 * shows the canvas, and only then wires the buttons and toggles. Any toggle change sets a flag.
 * Save with the flag unset just goes back; otherwise it copies the selected option onto the loaded
 * company, restarts the auto logout listener with that value and writes the company to the
 * database. Exit hides the canvas and removes every listener, and Clear drops the loaded company.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminAutoLogoutSettingsState : State
    {
        DesktopStateMachine _sm;

        /// <summary>
        /// Set by any toggle change and reset on every Enter, so Save only writes when the user
        /// touched a toggle during this visit.
        /// </summary>
        bool _isChangeMade;
        App.Company _company = new App.Company();


        public DesktopAdminAutoLogoutSettingsState(DesktopStateMachine stateMachine) : base(nameof(DesktopAdminAutoLogoutSettingsState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            App.AppManager.SetLoadingScreen(true);
            base.Enter();
            _isChangeMade = false;
            // Fetches a fresh copy of the company by the signed-in user's CompanyId. The result
            // replaces _company only in the success callback.
            App.Company company = new App.Company(_sm.AuthManager.User.CompanyId);
            _sm.StartCoroutine(company.GetWithTask<App.Company>(
                    (company) =>
                    {
                        // A missing company shows an error, hides the loading screen and leaves
                        // the state before any listener is attached.
                        if (company == null)
                        {
                            string error = "Could not find company";

                            Debug.LogError(error);

                            _sm.Popup_ErrorMessagePopup.Display(error);

                            App.AppManager.SetLoadingScreen(false);
                            _sm.Back();

                            return;
                        }

                        this._company = company;

                        // Exactly one toggle is turned on when the stored value matches one of the
                        // four options.
                        _sm.AdminAutoLogoutSettings_NeverToggle.isOn = company.AutoLogoutTime == App.Company.AutoLogoutSettings.Never;
                        _sm.AdminAutoLogoutSettings_15MinToggle.isOn = company.AutoLogoutTime == App.Company.AutoLogoutSettings.Minutes15;
                        _sm.AdminAutoLogoutSettings_30MinToggle.isOn = company.AutoLogoutTime == App.Company.AutoLogoutSettings.Minutes30;
                        _sm.AdminAutoLogoutSettings_1HToggle.isOn = company.AutoLogoutTime == App.Company.AutoLogoutSettings.Hour;

                        _sm.AdminAutoLogoutSettings_Canvas.enabled = true;

                        // Listeners are attached after the toggles are set, so setting them from
                        // the stored value does not count as a user change.
                        _sm.AdminAutoLogoutSettings_BackButton.onClick.AddListener(OnButtonBackClicked);
                        _sm.AdminAutoLogoutSettings_SaveButton.onClick.AddListener(OnSaveClick);

                        _sm.AdminAutoLogoutSettings_NeverToggle.onValueChanged.AddListener(OnToggleSelected);
                        _sm.AdminAutoLogoutSettings_15MinToggle.onValueChanged.AddListener(OnToggleSelected);
                        _sm.AdminAutoLogoutSettings_30MinToggle.onValueChanged.AddListener(OnToggleSelected);
                        _sm.AdminAutoLogoutSettings_1HToggle.onValueChanged.AddListener(OnToggleSelected);

                        App.AppManager.SetLoadingScreen(false);
                    },
                    (error) =>
                    {
                        _sm.Popup_ErrorMessagePopup.Display(error);
                        App.AppManager.SetLoadingScreen(false);
                        _sm.Back();
                    }
                )
            );
        }

        public override void Exit()
        {
            base.Exit();
            _sm.AdminAutoLogoutSettings_Canvas.enabled = false;

            // Exit removes the listeners even if the load failed and they were never added;
            // removing an absent UnityEvent listener does nothing.
            _sm.AdminAutoLogoutSettings_BackButton.onClick.RemoveListener(OnButtonBackClicked);
            _sm.AdminAutoLogoutSettings_SaveButton.onClick.RemoveListener(OnSaveClick);

            _sm.AdminAutoLogoutSettings_NeverToggle.onValueChanged.RemoveListener(OnToggleSelected);
            _sm.AdminAutoLogoutSettings_15MinToggle.onValueChanged.RemoveListener(OnToggleSelected);
            _sm.AdminAutoLogoutSettings_30MinToggle.onValueChanged.RemoveListener(OnToggleSelected);
            _sm.AdminAutoLogoutSettings_1HToggle.onValueChanged.RemoveListener(OnToggleSelected);
        }

        public override bool Validate()
        {
            return true;
        }

        public override void Clear()
        {
            base.Clear();
            _company = null;
        }

        void OnButtonBackClicked()
        {
            _sm.Back();
        }

        void OnToggleSelected(bool isOn)
        {
            _isChangeMade = true;
        }

        void OnSaveClick()
        {
            if (!_isChangeMade)
            {
                //nothing has been changed, no need to update it
                _sm.Back();
                return;
            }

            // The four checks run in order and do not stop at a match, so if several toggles were
            // on, the last one wins. For example, with 15 minutes and 1 hour both on, the time
            // saved is Hour.
            if (_sm.AdminAutoLogoutSettings_NeverToggle.isOn)
            {
                _company.AutoLogoutTime = App.Company.AutoLogoutSettings.Never;
            }
            if (_sm.AdminAutoLogoutSettings_15MinToggle.isOn)
            {
                _company.AutoLogoutTime = App.Company.AutoLogoutSettings.Minutes15;
            }
            if (_sm.AdminAutoLogoutSettings_30MinToggle.isOn)
            {
                _company.AutoLogoutTime = App.Company.AutoLogoutSettings.Minutes30;
            }
            if (_sm.AdminAutoLogoutSettings_1HToggle.isOn)
            {
                _company.AutoLogoutTime = App.Company.AutoLogoutSettings.Hour;
            }

            // The new timeout is applied to the running listener before the database write, so it
            // takes effect locally even if the save then fails.
            _sm.AutoLogoutManager.StartListening(_company.AutoLogoutTime);

            // A successful save goes back; a failed one is passed to OnFailure.
            _company.AddOrUpdateDb(_sm.Back, OnFailure);
        }

        void OnFailure(string error)
        {
            string errorMessge = "Could not save changes : " + error;

            Debug.LogError(errorMessge);

            _sm.Popup_ErrorMessagePopup.Display(errorMessge);

            // The state is left after a failed save too, with only the popup telling the user.
            _sm.Back();
        }
    }
}
