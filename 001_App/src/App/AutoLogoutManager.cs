using UnityEngine;

namespace App
{
    /// <summary>
    /// Signs the user out after the company's set time without a touch or click, and goes back to the home screen.
    /// </summary>
    public class AutoLogoutManager : MonoBehaviour
    {
        private float _timeout;
        private float _lastInputTime;

        /// <summary>
        /// Restarts the wait with this setting; Never stops it.
        /// </summary>
        public void StartListening(Company.AutoLogoutSettings logoutTime)
        {
            _timeout = logoutTime switch
            {
                Company.AutoLogoutSettings.Minutes15 => 15 * 60,
                Company.AutoLogoutSettings.Minutes30 => 30 * 60,
                Company.AutoLogoutSettings.Hour => 60 * 60,
                _ => 0
            };
            _lastInputTime = Time.unscaledTime;
        }

        private void Update()
        {
            if (Input.touchCount > 0 || Input.GetMouseButton(0)) _lastInputTime = Time.unscaledTime;
            Desktop.DesktopStateMachine sm = Desktop.DesktopStateMachine.Instance;
            if (_timeout == 0 || sm.AuthManager.User == null || Time.unscaledTime - _lastInputTime < _timeout) return;

            _timeout = 0;
            sm.AuthManager.RememberUserCredentials = false;
            sm.AuthManager.SignOut();
            sm.ChangeState(sm.homeState);
        }
    }
}
