namespace Aldalix.FiniteStateMachine
{
    /// <summary>
    /// What a state machine calls on its states.
    /// </summary>
    public interface IState
    {
        void Enter();
        void Exit();
        void UpdateLogic();
        bool Validate();
        void Display();
        void Clear();
    }
}
