/*
 * Shows the email-verification screen: entering wires the back, resend and proceed buttons and
 * sends a verification email at once, and leaving unwires them. Resend and proceed both reload the
 * signed-in user through AuthManager before reading IsEmailVerified, so the check uses fresh
 * account state. A verified user goes to the home state; otherwise an error popup asks them to
 * verify.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Aldalix;

namespace App
{
    public class EmailVerificationState : Aldalix.FiniteStateMachine.State
    {
        protected AppStateMachine _sm;

        public EmailVerificationState(AppStateMachine stateMachine) : base(nameof(EmailVerificationState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            _sm.bothUserViewsEmailVerification_Canvas.enabled = true;
            _sm.bothUserViewsEmailVerification_Button_Back.onClick.AddListener(OnButtonBackClicked);
            _sm.bothUserViewsEmailVerification_Button_Resend.onClick.AddListener(OnButtonResendClicked);
            _sm.bothUserViewsEmailVerification_Button_Proceed.onClick.AddListener(OnButtonProceedClicked);

            SendEmailVerification();
        }

        public override void UpdateLogic()
        {
            base.UpdateLogic();
        }

        public override void Exit()
        {
            base.Exit();
            _sm.bothUserViewsEmailVerification_Canvas.enabled = false;
            _sm.bothUserViewsEmailVerification_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
            _sm.bothUserViewsEmailVerification_Button_Resend.onClick.RemoveListener(OnButtonResendClicked);
            _sm.bothUserViewsEmailVerification_Button_Proceed.onClick.RemoveListener(OnButtonProceedClicked);
        }

        /// <summary>
        /// Accepts any parameters; this state reads none.
        /// </summary>
        public override bool Validate()
        {
            return true;
        }

        public override void Display()
        {
            base.Display();
        }

        public override void Clear()
        {
            base.Clear();
        }

        private void OnButtonBackClicked() => _sm.Back();

        private void OnButtonResendClicked()
        {
            ResendEmailVerification();
        }

        private void OnButtonProceedClicked()
        {
            CheckIfEmailIsVerified();
        }

        /// <summary>
        /// On regaining focus, or on resuming from pause below, runs the same check as the proceed
        /// button.
        /// </summary>
        private void OnApplicationFocus(bool hasFocus)
        {
            if(hasFocus)
                CheckIfEmailIsVerified();
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if(pauseStatus == false)
                CheckIfEmailIsVerified();
        }

        private void SendEmailVerification()
        {
            _sm.StartCoroutine(_sm.AuthManager.SendVerificationEmail(OnSendEmailVerificationSuccess));
        }

        /// <summary>
        /// Reloads first so a user who has verified since the last reload gets a message instead of
        /// another email; the loading screen is turned off on that path.
        /// </summary>
        private void ResendEmailVerification()
        {
            _sm.StartCoroutine(_sm.AuthManager.Reload(() =>
            {
                if(_sm.AuthManager.FirebaseUser.IsEmailVerified)
                {
                    _sm.Popup_ErrorMessagePopup.Display("Email already verified");
                    AppManager.SetLoadingScreen(false);
                    return;
                }

                SendEmailVerification();
            }));
        }

        private void OnSendEmailVerificationSuccess()
        {
            _sm.Popup_SuccessMessagePopup.Display("Verification email sent.");
            AppManager.SetLoadingScreen(false);
        }

        private void CheckIfEmailIsVerified()
        {
            _sm.StartCoroutine(_sm.AuthManager.Reload(() =>
            {
                // The loading screen is turned off before branching, so it clears on both the
                // error and the success path.
                AppManager.SetLoadingScreen(false);

                if(_sm.AuthManager.FirebaseUser.IsEmailVerified == false)
                {
                    _sm.Popup_ErrorMessagePopup.Display("Please verify your email");
                    return;
                }

                _sm.GoToHomeState();
            }));
        }
    }
}
