/*
 * Shows the screen that confirms invitations were sent. Enter hides the loading screen and the
 * side menu, then shows the canvas with its single button. That button leads to the salesperson
 * home state, and Exit removes its listener and hides the canvas again.
 */
using App;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class SendInvitesGoToHomepageDesktop : State
    {
        protected DesktopStateMachine _sm;

        public SendInvitesGoToHomepageDesktop(DesktopStateMachine stateMachine) : base("SendInvitesGoToHomepageDesktop", stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            AppManager.SetLoadingScreen(false);

            _sm.SideMenu.ShowMenu(false);

            _sm.SalespersonViewsInvitationsSentState_Canvas.enabled = true;
            _sm.SalespersonViewsInvitationsSentState_Button_GoToHomepage.onClick.AddListener(OnButtonGoToHomepageClicked);
        }

        public override void Exit()
        {
            base.Exit();

            _sm.SalespersonViewsInvitationsSentState_Canvas.enabled = false;
            _sm.SalespersonViewsInvitationsSentState_Button_GoToHomepage.onClick.RemoveListener(OnButtonGoToHomepageClicked);
        }

        private void OnButtonGoToHomepageClicked()
        {
            // Passes true as the home state's only parameter.
            this._sm.ChangeState(_sm.salespersonHomeState, true);
        }
    }
}
