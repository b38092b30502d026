namespace Aldalix.FiniteStateMachine
{
    /// <summary>
    /// A screen of a state machine. The parameters it was entered with are set before Validate and
    /// kept until the next change to it, so Back returns to it as it was.
    /// </summary>
    public class State : IState
    {
        public string name;
        public object[] parameters = new object[0];
        protected StateMachine stateMachine;

        public State(string name, StateMachine stateMachine)
        {
            this.name = name;
            this.stateMachine = stateMachine;
        }

        public virtual void Enter() { }

        public virtual void Exit() { }

        public virtual void UpdateLogic() { }

        /// <summary>
        /// Checks the parameters; a state that refuses them is not entered.
        /// </summary>
        public virtual bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Shows the state's data; states call it themselves once their data has arrived.
        /// </summary>
        public virtual void Display() { }

        /// <summary>
        /// Drops what the state has cached.
        /// </summary>
        public virtual void Clear() { }
    }
}
