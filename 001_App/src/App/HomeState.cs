/*
 * Landing screen with register and login buttons: Enter shows its canvas and attaches their
 * handlers, and Exit hides it and detaches them, so each entry attaches one handler per button.
 */
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Aldalix;

namespace App
{
    public class HomeState : Aldalix.FiniteStateMachine.State
    {
        private AppStateMachine _sm;

        public HomeState(AppStateMachine stateMachine) : base(nameof(HomeState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            _sm.homeState_Canvas.enabled = true;
            _sm.homeState_Button_Register.onClick.AddListener(OnButtonRegisterClicked);
            _sm.homeState_Button_Login.onClick.AddListener(OnButtonLoginClicked);
        }

        public override void UpdateLogic()
        {
            base.UpdateLogic();
        }

        public override void Exit()
        {
            base.Exit();

            _sm.homeState_Canvas.enabled = false;
            _sm.homeState_Button_Register.onClick.RemoveListener(OnButtonRegisterClicked);
            _sm.homeState_Button_Login.onClick.RemoveListener(OnButtonLoginClicked);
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

        /// <summary>
        /// Register moves to salespersonAdminRegisterState and login to loginStep2State, both
        /// through ChangeState.
        /// </summary>
        private void OnButtonRegisterClicked() => _sm.ChangeState(_sm.salespersonAdminRegisterState);
        private void OnButtonLoginClicked() => _sm.ChangeState(_sm.loginStep2State);
    }
}
