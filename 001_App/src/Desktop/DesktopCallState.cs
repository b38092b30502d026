using Aldalix.FiniteStateMachine;
using App;

namespace Desktop
{
    /// <summary>
    /// The desktop call screen (absent here); it shares the call flags of CallState.
    /// </summary>
    public class DesktopCallState : CallState
    {
        public DesktopCallState(string name, StateMachine stateMachine) : base(name, stateMachine)
        {
        }
    }
}
