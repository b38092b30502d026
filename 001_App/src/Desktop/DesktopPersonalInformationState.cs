using App;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    /// <summary>
    /// Profile screen: first and last name and the phone with its country code, saved to the signed-in user.
    /// A variant points the widget fields at its own screen before Enter.
    /// </summary>
    public class DesktopPersonalInformationState : State
    {
        private DesktopStateMachine _sm;

        protected Canvas canvas;
        protected TMP_InputField firstNameInputField;
        protected TMP_InputField lastNameInputField;
        protected TMP_InputField phoneInputField;
        protected TMP_Dropdown phoneCountryCodeDropdown;
        protected Button backButton;
        protected Button mainActionButton;

        public DesktopPersonalInformationState(string name, DesktopStateMachine stateMachine) : base(name, stateMachine)
        {
            _sm = stateMachine;
        }

        /// <summary>
        /// Fills the fields with what the user already has; a country code not among the options shows the first.
        /// </summary>
        public override void Enter()
        {
            base.Enter();
            User user = _sm.AuthManager.User;
            firstNameInputField.text = user.FirstName;
            lastNameInputField.text = user.LastName;
            phoneInputField.text = user.PhoneNumber?.Number;
            phoneCountryCodeDropdown.value = phoneCountryCodeDropdown.options.FindIndex(option => option.text == user.PhoneNumber?.CountryCode);

            canvas.enabled = true;
            backButton.onClick.AddListener(OnButtonBackClicked);
            mainActionButton.onClick.AddListener(OnMainActionClicked);
        }

        public override void Exit()
        {
            base.Exit();
            canvas.enabled = false;
            backButton.onClick.RemoveListener(OnButtonBackClicked);
            mainActionButton.onClick.RemoveListener(OnMainActionClicked);
        }

        void OnButtonBackClicked()
        {
            _sm.Back();
        }

        void OnMainActionClicked()
        {
            if (CanUpdatePersonalInformation())
            {
                UpdateUserInfo();
            }
        }

        /// <summary>
        /// The first and last name are required; the phone may stay empty.
        /// </summary>
        protected virtual bool CanUpdatePersonalInformation()
        {
            if (string.IsNullOrWhiteSpace(firstNameInputField.text) || string.IsNullOrWhiteSpace(lastNameInputField.text))
            {
                _sm.Popup_ErrorMessagePopup.Display("Fill in your profile information");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the fields to the user; moving on is left to GoToNextState.
        /// </summary>
        protected virtual void UpdateUserInfo()
        {
            User user = _sm.AuthManager.User;
            user.FirstName = firstNameInputField.text.Trim();
            user.LastName = lastNameInputField.text.Trim();
            user.PhoneNumber = new PhoneNumber { CountryCode = phoneCountryCodeDropdown.options[phoneCountryCodeDropdown.value].text, Number = phoneInputField.text.Trim() };
            user.AddOrUpdateDb();
        }

        /// <summary>
        /// The screen after this one; a variant calls it once its data is saved and enters its own.
        /// </summary>
        protected virtual void GoToNextState()
        {
        }
    }
}
