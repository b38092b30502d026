/*
 * Lets an admin choose whether the company's home screen call to action shows calls or projects,
 * using two toggles that both map to the company's ShowCalls flag. Enter shows the side menu and
 * canvas, loads the signed-in user's company, sets the toggles from it and then wires the
 * controls. Toggle changes set a flag that both Back and Save read. Back with unsaved changes asks
 * for confirmation, and Save writes ShowCalls from the call toggle and goes back once the database
 * write succeeds.
 */
using App;
using Cysharp.Threading.Tasks;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminHomeScreenCTAState : State
    {
        DesktopStateMachine _sm;

        bool _isChangeMade;
        App.Company company = new App.Company();

        public DesktopAdminHomeScreenCTAState(DesktopStateMachine stateMachine) : base(nameof(DesktopAdminHomeScreenCTAState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();
            _sm.SideMenu.ShowMenu(true);
            _sm.AdminHomeScreenCTAState_Canvas.enabled = true;
            _isChangeMade = false;
            App.Company emtyCompany = new App.Company(_sm.AuthManager.User.CompanyId);
            _sm.StartCoroutine(emtyCompany.GetWithTask<App.Company>(
                    (company) =>
                    {
                        if (company == null)
                        {
                            string error = "Could not find company";

                            UnityEngine.Debug.LogError(error);

                            _sm.Popup_ErrorMessagePopup.Display(error);

                            _sm.Back();
                            return;
                        }

                        this.company = company;

                        _sm.AdminHomeScreenCTAState_CallToggle.isOn = company.ShowCalls;
                        // The two toggles start as opposites. True ShowCalls turns on the call
                        // toggle, and false turns on the project toggle.
                        _sm.AdminHomeScreenCTAState_ProjectToggle.isOn = !company.ShowCalls;

                        // Listeners are added after the toggles are set from the company, so the
                        // initial values do not set _isChangeMade.
                        _sm.AdminHomeScreenCTAState_BackButton.onClick.AddListener(OnButtonBackClicked);
                        _sm.AdminHomeScreenCTAState_CallToggle.onValueChanged.AddListener(OnToggleSelected);
                        _sm.AdminHomeScreenCTAState_ProjectToggle.onValueChanged.AddListener(OnToggleSelected);
                        _sm.AdminHomeScreenCTAState_SaveButton.onClick.AddListener(OnSaveClick);

                        App.AppManager.SetLoadingScreen(false);
                    },
                    (error) =>
                    {
                        UniTaskUtility.StopRun(_sm);

                        _sm.Popup_ErrorMessagePopup.Display(error);
                        _sm.Back();
                    }
                )
            );
        }

        public override void Exit()
        {
            // Runs before base.Exit and before the listeners are removed.
            UniTaskUtility.StopRun(_sm);

            base.Exit();
            _sm.AdminHomeScreenCTAState_Canvas.enabled = false;

            _sm.AdminHomeScreenCTAState_BackButton.onClick.RemoveListener(OnButtonBackClicked);
            _sm.AdminHomeScreenCTAState_CallToggle.onValueChanged.RemoveListener(OnToggleSelected);
            _sm.AdminHomeScreenCTAState_ProjectToggle.onValueChanged.RemoveListener(OnToggleSelected);
            _sm.AdminHomeScreenCTAState_SaveButton.onClick.RemoveListener(OnSaveClick);
        }

        public override bool Validate()
        {
            return true;
        }

        public override void Clear()
        {
            base.Clear();
            company = null;
        }

        void OnButtonBackClicked()
        {
            if (_isChangeMade)
            {
                // The popup offers two actions. Leaving without saving goes back; saving runs
                // OnSaveClick, which writes the company and then goes back.
                _sm.Popup_ConfirmationPopup_Title.Display(false,

                    false,

                    "Exit without saving",
                    "Save and exit",

                    "Are you sure you want to leave, you'll loose all the changes you've done so far",

                    () =>
                    {
                        _sm.Back();
                    },
                    OnSaveClick
                );

                return;
            }
            _sm.Back();
        }

        void OnToggleSelected(bool isOn)
        {
            _isChangeMade = true;
        }

        void OnSaveClick()
        {
            // With no toggle touched, Save only goes back and makes no database call.
            if (!_isChangeMade)
            {
                //nothing has been changed, no need to update it
                _sm.Back();
                return;
            }

            // Only the call toggle is read. The project toggle is taken as its opposite and is not
            // stored.
            company.ShowCalls = _sm.AdminHomeScreenCTAState_CallToggle.isOn;

            company.AddOrUpdateDb(
                _sm.Back,
                OnFailure
            );
        }

        void OnFailure(string error)
        {
            string errorMessge = "Could not save changes : " + error;

            UnityEngine.Debug.LogError(errorMessge);

            _sm.Popup_ErrorMessagePopup.Display(errorMessge);

            // A failed save still leaves the state, after logging the error and showing it in a
            // popup.
            _sm.Back();
        }
    }
}
