using Aldalix.FiniteStateMachine;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// The mobile scene's state machine: each state is a screen, and the screens reach the scene's
    /// objects, managers and popups through its fields.
    /// </summary>
    public class AppStateMachine : StateMachine
    {
        public static AppStateMachine Instance;

        #region Managers
        public AppManager AppManager;
        public StorageManager StorageManager;
        #endregion

        #region HomeState
        public Canvas homeState_Canvas;
        public Button homeState_Button_Register;
        public Button homeState_Button_Login;
        #endregion

        #region States
        [HideInInspector] public HomeState homeState;
        [HideInInspector] public State salespersonAdminRegisterState;
        [HideInInspector] public State loginStep2State;
        #endregion

        private void Awake()
        {
            Instance = this;

            homeState = new HomeState(this);
            salespersonAdminRegisterState = new State(nameof(salespersonAdminRegisterState), this);
            loginStep2State = new State(nameof(loginStep2State), this);
        }

        protected override State GetInitialState()
        {
            return homeState;
        }
    }
}
