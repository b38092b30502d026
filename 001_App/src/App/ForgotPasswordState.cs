/*
 * Password-reset screen: it opens with the email field prefilled from the first state parameter,
 * asks AuthManager to send a reset email for the field's current text, and on success shows a
 * message and returns to the previous state.
 */
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Aldalix;

namespace App
{
    public class ForgotPasswordState : Aldalix.FiniteStateMachine.State
    {
        private AppStateMachine _sm;

        public ForgotPasswordState(AppStateMachine stateMachine) : base(nameof(ForgotPasswordState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            _sm.forgotPassword_InputField_Email.text = parameters[0].ToString();

            _sm.forgotPassword_Canvas.enabled = true;
            _sm.forgotPassword_Button_ResetPassword.onClick.AddListener(OnButtonResetClicked);
            _sm.forgotPassword_Button_Back.onClick.AddListener(OnButtonBackClicked);
            // Scroll position is reset on every entry.
            _sm.forgotPassword_Scrollbar.value = 1;
        }

        public override void Exit()
        {
            base.Exit();
            _sm.forgotPassword_Canvas.enabled = false;
            _sm.forgotPassword_Button_ResetPassword.onClick.RemoveListener(OnButtonResetClicked);
            _sm.forgotPassword_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
        }

        public override bool Validate()
        {
            // Requires a non-null string as the first parameter; Enter reads parameters[0]
            // unchecked and relies on these conditions.
            if (parameters.Length == 0 || parameters[0] == null || parameters[0].GetType() != typeof(string))
                return false;

            return true;
        }

        private void OnButtonResetClicked()
        {
            _sm.StartCoroutine(_sm.AuthManager.ResetPassword(_sm.forgotPassword_InputField_Email.text, OnPasswordResetSuccess));
        }

        private void OnPasswordResetSuccess()
        {
            AppManager.SetLoadingScreen(false);
            _sm.Popup_SuccessMessagePopup.Display("Email password reset sent successfully");
            _sm.Back();
        }

        private void OnButtonBackClicked()
        {
            _sm.Back();
        }

    }
}
