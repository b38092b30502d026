using System;
using System.Globalization;
using Aldalix.FiniteStateMachine;

namespace App
{
    /// <summary>
    /// Visible date picker: starts on today, hands the picked date (yyyy-MM-dd) or the cancel back
    /// through the callbacks it was entered with, and goes off.
    /// </summary>
    public class SelectDatePopupON : State
    {
        private OnSelectDatePopup_SelectedDate onSelected;
        private OnSelectDatePopup_Cancel onCancel;
        protected SelectDateStateMachine _sm;

        public SelectDatePopupON(SelectDateStateMachine stateMachine) : base("SelectDatePopupON", stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();
            onSelected = (OnSelectDatePopup_SelectedDate)parameters[0];
            onCancel = (OnSelectDatePopup_Cancel)parameters[1];

            _sm.SelectDatePopup_Canvas.enabled = true;
            _sm.SelectDatePopup_InputField_Date.text = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            _sm.SelectDatePopup_Button_Select.onClick.AddListener(OnButtonSelectClicked);
            _sm.SelectDatePopup_Button_Cancel.onClick.AddListener(OnButtonCancelClicked);
        }

        public override void Exit()
        {
            base.Exit();
            _sm.SelectDatePopup_Canvas.enabled = false;
            _sm.SelectDatePopup_Button_Select.onClick.RemoveListener(OnButtonSelectClicked);
            _sm.SelectDatePopup_Button_Cancel.onClick.RemoveListener(OnButtonCancelClicked);
        }

        /// <summary>
        /// Expects the selected and the cancel callback, matched by exact type.
        /// </summary>
        public override bool Validate()
        {
            return parameters.Length == 2 && parameters[0]?.GetType() == typeof(OnSelectDatePopup_SelectedDate) && parameters[1]?.GetType() == typeof(OnSelectDatePopup_Cancel);
        }

        /// <summary>
        /// A date that does not read as yyyy-MM-dd keeps the picker open.
        /// </summary>
        private void OnButtonSelectClicked()
        {
            if (!DateTime.TryParseExact(_sm.SelectDatePopup_InputField_Date.text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
            {
                return;
            }
            _sm.ChangeState(_sm.selectDatePopupOFF);
            onSelected(date);
        }

        private void OnButtonCancelClicked()
        {
            _sm.ChangeState(_sm.selectDatePopupOFF);
            onCancel();
        }
    }
}
