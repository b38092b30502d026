namespace App
{
    /// <summary>
    /// The first screen: signs a remembered account back in by loading its profile and sends it home;
    /// otherwise, and when entered again, goes to the start screen.
    /// </summary>
    public class LoadingState : Aldalix.FiniteStateMachine.State
    {
        private AppStateMachine _sm;

        /// <summary>
        /// Set once the start's sign-in attempt is over, whatever its outcome.
        /// </summary>
        public static bool AutologinFinished;

        public LoadingState(AppStateMachine stateMachine) : base(nameof(LoadingState), stateMachine)
        {
            _sm = stateMachine;
            AutologinFinished = false;
        }

        public override void Enter()
        {
            base.Enter();

            if (AutologinFinished || !_sm.AuthManager.RememberUserCredentials || _sm.AuthManager.FirebaseUser == null)
            {
                AutologinFinished = true;
                _sm.ChangeState(_sm.homeState);
                return;
            }

            AppManager.SetLoadingScreen(true);
            _sm.StartCoroutine(new User(_sm.AuthManager.FirebaseUser.UserId).GetWithTask<User>(OnUserLoaded, OnUserLoadFailed));
        }

        private void OnUserLoaded(User user)
        {
            if (user == null)
            {
                OnUserLoadFailed("Could not find user");
                return;
            }

            AppManager.SetLoadingScreen(false);
            _sm.AuthManager.SetUser(user);
            AutologinFinished = true;
            _sm.GoToHomeState();
        }

        private void OnUserLoadFailed(string error)
        {
            AppManager.SetLoadingScreen(false);
            _sm.Popup_ErrorMessagePopup.Display(error, 3);
            AutologinFinished = true;
            _sm.ChangeState(_sm.homeState);
        }
    }
}
