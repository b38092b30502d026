/*
 * Acts as the idle state of the activity-filter machine. Every override only calls the base class,
 * and Validate accepts any parameters, so the machine can switch here with or without arguments.
 * The ON state comes here whenever the popup closes.
 */
using UnityEngine;
using Aldalix.FiniteStateMachine;

namespace App
{

    public class SalespersonFilterActivitiesOFF : State
    {

        #region Variables
        private ActivityFilter filter;
        protected FilterActivitiesStateMachine _sm;
        #endregion

        #region Components
        #endregion

        #region Core Methods
        public SalespersonFilterActivitiesOFF(FilterActivitiesStateMachine stateMachine) : base("SalespersonFilterActivitiesOFF", stateMachine)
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
