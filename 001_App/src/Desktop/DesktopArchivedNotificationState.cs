/*
 * Shows the notice for an archived account, together with an email address to contact. Admins see
 * a fixed support address; other users see the email of the user named by their AssociatedUserId,
 * fetched in a coroutine. Enter shows the shared back button and the canvas, and Exit hides both
 * again.
 */
using App;
using UnityEngine;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopArchivedNotificationState : State
    {
        private DesktopStateMachine _sm;
        /// <summary>
        /// Set to null when there is no associated id or the lookup fails, and Display then shows
        /// an empty email.
        /// </summary>
        private User _associatedUser = new();

        public DesktopArchivedNotificationState(DesktopStateMachine stateMachine) : base("DesktopArchivedNotificationState", stateMachine)
        {
            this._sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            _sm.SideMenu.ShowMenu(false);
            _sm.MainBackButton.gameObject.SetActive(true);
            _sm.MainBackButton.onClick.AddListener(OnButtonBackClicked);
            _sm.ArchivedNotificationState_Canvas.enabled = true;

            // With no associated id, the fetch is skipped and the email label is left empty.
            if (string.IsNullOrEmpty(_sm.AuthManager.User.AssociatedUserId))
            {
                _associatedUser = null;
                Display();
                return;
            }
            User user = new(_sm.AuthManager.User.AssociatedUserId);

            _sm.StartCoroutine(user.GetWithTask<User>((user) =>
            {
                //User doesn't have an admin account yet
                if (user == null)
                {
                    string error = "Could not find admin";
                    _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                    Debug.Log(error);
                }

                // A null result is stored too, so Display shows an empty email.
                this._associatedUser = user;
                Display();
            }, (error) =>
            {
                // A failed lookup shows its error and an empty email, never a user from an
                // earlier visit.
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                this._associatedUser = null;
                Display();
            }));
        }

        public override void Exit()
        {
            base.Exit();

            _sm.MainBackButton.onClick.RemoveListener(OnButtonBackClicked);
            _sm.MainBackButton.gameObject.SetActive(false);
            _sm.ArchivedNotificationState_Canvas.enabled = false;
        }

        public override bool Validate()
        {
            return true;
        }

        public override void Display()
        {
            base.Display();
            // Display hides the loading screen on every path into it.
            AppManager.SetLoadingScreen(false);
            // The user's role alone decides between the fixed address and the fetched email.
            _sm.ArchivedNotification_Email_Text.text = _sm.AuthManager.User.UserRole == User.UserRoles.Admin ? "support@helpdesk.example" : (_associatedUser != null ? _associatedUser.Email : "");
        }

        private void OnButtonBackClicked()
        {
            this._sm.Back();
        }
    }
}
