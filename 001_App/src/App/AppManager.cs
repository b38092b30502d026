using System;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Scene-wide services: which build is running and the loading screen.
    /// </summary>
    public class AppManager : MonoBehaviour
    {
        public static AppManager instance;

        public bool isDesktop;
        public GameObject LoadingScreen;
        public MessagePopup ErrorMessagePopup;

        /// <summary>
        /// The signed-in account and profile of the running build's state machine.
        /// </summary>
        public AuthManager AuthManager => isDesktop ? Desktop.DesktopStateMachine.Instance.AuthManager : AppStateMachine.Instance.AuthManager;

        private void Awake()
        {
            instance = this;
            LoadingScreen.SetActive(false);
        }

        /// <summary>
        /// Shows or hides the loading screen over the current state.
        /// </summary>
        public static void SetLoadingScreen(bool show)
        {
            instance.LoadingScreen.SetActive(show);
        }

        /// <summary>
        /// Runs the action when the device is online; otherwise tells the user there is no connection.
        /// </summary>
        public void ExecuteIfOnline(Action action)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                ErrorMessagePopup.Display("No internet connection");
                return;
            }
            action();
        }

        /// <summary>
        /// Shows the error and saves it, with the user, the state and the device, as an ErrorLog.
        /// </summary>
        public void LogErrorPopup(string error)
        {
            Debug.LogError(error);
            Aldalix.FiniteStateMachine.StateMachine sm = isDesktop ? Desktop.DesktopStateMachine.Instance : AppStateMachine.Instance;
            ErrorLog.CreateFromContext(error, AuthManager.User?.Id, isDesktop, sm.GetCurrentState()?.name).AddOrUpdateDb(showLoadingScreen: false);
            ErrorMessagePopup.Display(error);
        }
    }
}
