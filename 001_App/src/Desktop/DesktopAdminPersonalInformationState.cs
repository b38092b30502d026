/*
 * Reuses the personal information flow of DesktopPersonalInformationState for an admin and adds a
 * required company name. Enter points the base state's fields at this screen's controls before
 * calling base.Enter, and blanks the company field afterwards. The save path checks the company
 * name. After the base update, it loads the user's company, sets its name and saves it. A
 * successful save runs GoToNextState, which opens the invite state with the invitations-sent state
 * as its parameter.
 */
using App;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminPersonalInformationState : DesktopPersonalInformationState
    {
        DesktopStateMachine _sm;

        protected TMP_InputField companyInputField;

        public DesktopAdminPersonalInformationState(DesktopStateMachine stateMachine) : base(nameof(DesktopAdminPersonalInformationState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            // These fields are assigned before base.Enter, so the base state works on this
            // screen's canvas, inputs and buttons.
            canvas = _sm.SalespersonRegisterInformation_Canvas;
            firstNameInputField = _sm.SalespersonRegisterInformation_InputField_Firstname;
            lastNameInputField = _sm.SalespersonRegisterInformation_InputField_Lastname;
            phoneInputField = _sm.SalespersonRegisterInformation_InputField_Phone;
            phoneCountryCodeDropdown = _sm.SalespersonRegisterInformation_Dropdown_CountryCode;

            backButton = _sm.MainBackButton;
            mainActionButton = _sm.SalespersonRegisterInformation_Button_Continue;

            // The side menu is hidden and the main back button is shown; Exit hides the back
            // button again.
            _sm.SideMenu.ShowMenu(false);
            _sm.MainBackButton.gameObject.SetActive(true);

            base.Enter();

            companyInputField = _sm.SalespersonRegisterInformation_InputField_CompanyName;
            companyInputField.text = "";
        }

        public override void Exit()
        {
            base.Exit();
            _sm.MainBackButton.gameObject.SetActive(false);
        }

        public override bool Validate()
        {
            return true;
        }

        protected override bool CanUpdatePersonalInformation()
        {
            // A company name that is empty or only whitespace stops the update before the base
            // checks run.
            if (companyInputField.text.Trim().Equals(""))
            {
                _sm.Popup_ErrorMessagePopup.Display("Fill in your profile information");
                return false;
            }
            return base.CanUpdatePersonalInformation();
        }

        protected override void UpdateUserInfo()
        {
            base.UpdateUserInfo();

            // The company is fetched again by the user's CompanyId so that only its name is
            // changed before it is saved.
            Company userCompany = new Company(_sm.AuthManager.User.CompanyId);

            _sm.StartCoroutine(userCompany.GetWithTask<Company>(
                    (company) =>
                    {
                        AppManager.SetLoadingScreen(false);

                        // The name is saved as typed, without trimming.
                        company.Name = companyInputField.text;

                        company.AddOrUpdateDb(GoToNextState, (error) => _sm.Popup_ErrorMessagePopup.Display(error));
                    },
                    (error) =>
                    {
                        AppManager.SetLoadingScreen(false);
                        _sm.Popup_ErrorMessagePopup.Display(error);
                    }
                )
            );
        }

        protected override void GoToNextState()
        {
            base.GoToNextState();

            // The second argument goes to the invite state as its parameter, and
            // DesktopAdminInviteMembersState.Enter reads a State there as the state to open after
            // sending.
            _sm.ChangeState(_sm.sendInvitesState, _sm.invitationsSentState);
        } 
    }
}
