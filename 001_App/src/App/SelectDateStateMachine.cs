/*
 * Holds the date picker popup's widgets and its two states, plus delegate types for a picked date
 * and a cancel. Awake builds the ON and OFF states with this machine so they can reach the widgets
 * through its fields, and the machine starts in OFF.
 */
using System;
using Aldalix.FiniteStateMachine;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public delegate void OnSelectDatePopup_SelectedDate(DateTime date);
    public delegate void OnSelectDatePopup_Cancel();

    /// <summary>
    /// Singleton state machine for the date picker popup, which toggles between the ON and OFF states.
    /// </summary>
    public class SelectDateStateMachine : StateMachine
    {
        /// <summary>
        /// The first machine to wake is kept here and reached through Instance.
        /// </summary>
        private static SelectDateStateMachine _instance;
        public static SelectDateStateMachine Instance { get { return _instance; } }

        #region Components
        public Canvas SelectDatePopup_Canvas;
        public TMP_InputField SelectDatePopup_InputField_Date;
        public Button SelectDatePopup_Button_Select;
        public Button SelectDatePopup_Button_Cancel;
        #endregion

        private void Awake()
        {
            // A second machine destroys its GameObject, which Unity does at the end of the frame,
            // and still builds its own states below.
            if (_instance != null && _instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                _instance = this;
            }

            // GetInitialState returns selectDatePopupOFF, which is null until this line has run.
            selectDatePopupON = new SelectDatePopupON(this);
            selectDatePopupOFF = new SelectDatePopupOFF(this);
        }

        protected override State GetInitialState()
        {
            return selectDatePopupOFF;
        }

        #region States
        [HideInInspector] public SelectDatePopupON selectDatePopupON;
        [HideInInspector] public SelectDatePopupOFF selectDatePopupOFF;
        #endregion
    }
}
