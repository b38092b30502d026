using System;

namespace App
{
    /// <summary>
    /// The settings screens (customer, salesperson admin and salesperson user); only their log out is here.
    /// </summary>
    public class CustomerSettingsState : Aldalix.FiniteStateMachine.State
    {
        private AppStateMachine _sm;

        public CustomerSettingsState(string name, AppStateMachine stateMachine) : base(name, stateMachine)
        {
            _sm = stateMachine;
        }

        /// <summary>
        /// Signs out, drops the home states' data and returns to the start screen, then runs onLoggedOut.
        /// </summary>
        public void StartLogOut(Action onLoggedOut)
        {
            _sm.AuthManager.SignOut();
            _sm.ResetHomeStates();
            _sm.ChangeState(_sm.homeState);
            onLoggedOut();
        }
    }
}
