/*
 * Checks the transitions of the shared state machine: which states the home screen's buttons
 * enter, that a state whose Validate returns false is never entered, that Back re-enters the
 * previous state with its original parameters, and that changing to the current state exits it
 * before entering again. A Recorder state logs each Enter with its parameters and each Exit, so
 * the tests can compare the exact call order.
 */
using System.Collections.Generic;
using Aldalix.FiniteStateMachine;
using App;
using Xunit;

namespace Tests
{
    public class StateMachineTests : Scene
    {
        /// <summary>
        /// Logs Enter with its parameters joined by commas, and logs Exit. Validate returns
        /// Accepts, so a test can make the state refuse entry.
        /// </summary>
        private class Recorder : State
        {
            public readonly List<string> Calls = new List<string>();
            public bool Accepts = true;
            public Recorder(string name, StateMachine sm) : base(name, sm) { }
            public override void Enter() => Calls.Add("Enter " + string.Join(",", parameters));
            public override void Exit() => Calls.Add("Exit");
            public override bool Validate() => Accepts;
        }

        [Fact]
        public void HomeStateButtonsEnterLoginAndRegister()
        {
            LoadMobile();
            Assert.Same(Sm.homeState, Sm.GetCurrentState());
            Assert.True(Sm.homeState_Canvas.enabled);

            Sm.homeState_Button_Login.onClick.Invoke();
            Assert.Same(Sm.loginStep2State, Sm.GetCurrentState());
            Assert.False(Sm.homeState_Canvas.enabled);

            Sm.Back();
            Sm.homeState_Button_Register.onClick.Invoke();
            Assert.Same(Sm.salespersonAdminRegisterState, Sm.GetCurrentState());
        }

        [Fact]
        public void RefusedStateIsNotEnteredAndBackRestoresParameters()
        {
            LoadMobile();
            var first = new Recorder("first", Sm);
            var refusing = new Recorder("refusing", Sm) { Accepts = false };
            Sm.ChangeState(first, "id", 3);
            // A refused state stays current-less: the current state does not change, first is not
            // exited, and the refused state records no calls.
            Sm.ChangeState(refusing, "x");
            Assert.Same(first, Sm.GetCurrentState());
            Assert.Empty(refusing.Calls);

            Sm.ChangeState(Sm.homeState);
            // Back exits home and enters first again with its original parameters "id,3".
            Sm.Back();
            Assert.Same(first, Sm.GetCurrentState());
            Assert.Equal(new[] { "Enter id,3", "Exit", "Enter id,3" }, first.Calls);
        }

        [Fact]
        public void ReenteringTheCurrentStateExitsThenEnters()
        {
            LoadMobile();
            var state = new Recorder("state", Sm);
            Sm.ChangeState(state, 1);
            // Changing to the current state exits it and then enters it with the new parameters.
            Sm.ChangeState(state, 2);
            Assert.Equal(new[] { "Enter 1", "Exit", "Enter 2" }, state.Calls);
            // Back then lands on home, the state that was current before the first entry.
            Sm.Back();
            Assert.Same(Sm.homeState, Sm.GetCurrentState());
        }
    }
}
