/*
 * Runs the salesperson activity-filter popup as a state machine with two states, an ON state that
 * shows and drives the popup and an OFF state that does nothing. Awake keeps the first instance as
 * the static Instance and builds both state objects, and the machine starts in the OFF state. The
 * ON state reads the canvas, buttons, toggles and date selectors held in the public fields, and it
 * switches back to OFF through salespersonFilterActivitiesStateOFF. ShowHistoryInLogs prints the
 * base class's state history for debugging.
 */
using System.Collections.Generic;
using Aldalix.FiniteStateMachine;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public class FilterActivitiesStateMachine : StateMachine
    {
        #region Variables
        private static FilterActivitiesStateMachine _instance;
        public static FilterActivitiesStateMachine Instance { get { return _instance; } }
        #endregion

        #region Components
        public Canvas                      SalespersonFilterActivities_Canvas;
        public Button                      SalespersonFilterActivities_Button_Cancel;
        public Button                      SalespersonFilterActivities_Button_Cancel2;
        public Toggle                      SalespersonFilterActivities_Toggle_Completed;
        public Toggle                      SalespersonFilterActivities_Toggle_Uncompleted;
        public Toggle                      SalespersonFilterActivities_Toggle_Late;
        public Button                      SalespersonFilterActivities_Button_Reset;
        public Button                      SalespersonFilterActivities_Button_Apply;
        public ButtonSelect                SalespersonFilterActivities_ButtonSelect_Customer;
        public ButtonSelect                SalespersonFilterActivities_ButtonSelect_FromDate;
        public ButtonSelect                SalespersonFilterActivities_ButtonSelect_ToDate;
        #endregion


        #region Core Methods
        private void Awake()
        {
            // Only the first machine to wake becomes Instance, and any later copy destroys its own
            // game object.
            if (_instance != null && _instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                _instance = this;
            }

            // The states are built here so that GetInitialState has an object to return.
            salespersonFilterActivitiesStateON  = new SalespersonFilterActivitiesON(this);
            salespersonFilterActivitiesStateOFF = new SalespersonFilterActivitiesOFF(this);
        }

        protected override State GetInitialState()
        {
            return salespersonFilterActivitiesStateOFF;
        }
        #endregion

        #region States
        [HideInInspector] public SalespersonFilterActivitiesON salespersonFilterActivitiesStateON;
        public void ShowHistoryInLogs()
        {
            // A Stack enumerates from the most recently pushed entry, so index 0 in the log is the
            // newest state in the history.
            Stack<State> history = GetHistory();
            Debug.Log("===>History<===");
            int i = 0;
            foreach (State state in history)
            {
                Debug.Log(i + "-" + state.name);
                i++;
            }
        }
        [HideInInspector] public SalespersonFilterActivitiesOFF salespersonFilterActivitiesStateOFF;
        #endregion
    }
}
