using Aldalix.FiniteStateMachine;

namespace App
{
    /// <summary>
    /// The call screen (absent here): whether a call or a screen share of this app is running.
    /// </summary>
    public class CallState : State
    {
        public static bool isOnCall;
        public static bool isScreensharing;

        public CallState(string name, StateMachine stateMachine) : base(name, stateMachine)
        {
        }

        public override void Enter()
        {
            base.Enter();
            isOnCall = true;
        }

        public override void Exit()
        {
            base.Exit();
            isOnCall = false;
        }
    }
}
