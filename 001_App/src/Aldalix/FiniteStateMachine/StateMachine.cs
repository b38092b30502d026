using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Aldalix.FiniteStateMachine
{
    /// <summary>
    /// Runs one state at a time: enters the initial state on Start, updates the current state every
    /// frame and keeps the states left behind so Back can return to them.
    /// </summary>
    public class StateMachine : MonoBehaviour
    {
        private State _currentState;
        private readonly Stack<State> _history = new Stack<State>();

        private void Start()
        {
            State initial = GetInitialState();
            if (initial != null)
            {
                ChangeState(initial);
            }
        }

        private void Update()
        {
            _currentState?.UpdateLogic();
        }

        protected virtual State GetInitialState()
        {
            return null;
        }

        public State GetCurrentState()
        {
            return _currentState;
        }

        protected Stack<State> GetHistory()
        {
            return _history;
        }

        /// <summary>
        /// Hands the parameters to the new state and enters it if it accepts them; otherwise the
        /// current state stays. The state left is pushed on the history, unless it is re-entered.
        /// </summary>
        public void ChangeState(State newState, params object[] parameters)
        {
            object[] previousParameters = newState.parameters;
            newState.parameters = parameters ?? new object[0];
            if (!newState.Validate())
            {
                newState.parameters = previousParameters;
                Debug.LogWarning("[FSM] " + newState.name + " refused its parameters; staying in " + _currentState?.name);
                return;
            }

            if (_currentState != null)
            {
                _currentState.Exit();
                if (_currentState != newState)
                {
                    _history.Push(_currentState);
                }
            }
            _currentState = newState;
            _currentState.Enter();
        }

        /// <summary>
        /// Leaves the current state for the previous one, which keeps the parameters it had.
        /// </summary>
        public void Back()
        {
            if (_history.Count == 0)
            {
                return;
            }
            _currentState?.Exit();
            _currentState = _history.Pop();
            _currentState.Enter();
        }

        private void OnApplicationFocus(bool hasFocus)
        {
            SendToCurrentState(nameof(OnApplicationFocus), hasFocus);
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            SendToCurrentState(nameof(OnApplicationPause), pauseStatus);
        }

        /// <summary>
        /// Passes an application message on to the current state's method of that name, if it has one.
        /// </summary>
        private void SendToCurrentState(string message, bool value)
        {
            MethodInfo method = _currentState?.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(_currentState, new object[] { value });
        }
    }
}
