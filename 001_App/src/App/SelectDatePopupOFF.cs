/*
 * Acts as the idle state of the date-picker machine. Every override only defers to the base class,
 * and Validate accepts any parameters, so the machine can switch here freely.
 */
using UnityEngine;
using Aldalix.FiniteStateMachine;

namespace App
{
    public class SelectDatePopupOFF : State
    {
        #region Variables
        private ActivityFilter filter;
        protected SelectDateStateMachine _sm;
        #endregion

        #region Components
        #endregion

        #region Core Methods
        public SelectDatePopupOFF(SelectDateStateMachine stateMachine) : base("SelectDatePopupOFF", stateMachine)
        {
            _sm = stateMachine;
        }
        public override void Enter()
        {
            base.Enter();
        }
        public override void UpdateLogic()
        {
            base.UpdateLogic();
        }
        public override void Exit()
        {
            base.Exit();
        }
        public override bool Validate()
        {
            return true;
        }
        #endregion

        #region UI Callback
        #endregion
    }
}
