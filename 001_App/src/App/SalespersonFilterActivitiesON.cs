/*
 * Runs the open activity-filter popup. Enter reads three parameters: the current filter, an apply
 * callback and a cancel callback. It edits a new ActivityFilter built from the first one, attaches
 * the UI listeners and fills the view. Exit hides the canvas and detaches the same listeners.
 * Apply, Reset and Cancel each call one of the callbacks and then switch to OFF. Picking a date
 * hands control to the date popup's machine, and its callbacks switch this machine back to ON with
 * the edited filter.
 */
using System;
using Aldalix.FiniteStateMachine;

namespace App
{

    public class SalespersonFilterActivitiesON : State
    {
        /// <summary>
        /// Working copy that the toggles and date selectors edit while the popup is open.
        /// </summary>
        private ActivityFilter filter;
        private FilterActivities_OnFilterApplied onApplyFilter;
        private FilterActivities_OnCancel onCancel;
        protected FilterActivitiesStateMachine _sm;

        #region Variables
        #endregion

        #region Components
        #endregion

        #region Core Methods
        public SalespersonFilterActivitiesON(FilterActivitiesStateMachine stateMachine) : base("SalespersonFilterActivitiesON", stateMachine)
        {
            _sm = stateMachine;
        }
        public override void Enter()
        {
            base.Enter();
            
            // Parameter order is fixed: filter, apply callback, cancel callback. Validate checks
            // this same order.
            filter = new ActivityFilter((ActivityFilter) parameters[0]);
            
            onApplyFilter = (FilterActivities_OnFilterApplied) parameters[1];
            onCancel = (FilterActivities_OnCancel) parameters[2];

            _sm.SalespersonFilterActivities_Canvas.enabled = true;

            // Each AddListener here has a matching RemoveListener in Exit. Without that pair,
            // every re-entry, including the one after each date pick, would add the handlers again
            // and make them fire more than once.
            _sm.SalespersonFilterActivities_Button_Cancel.onClick.AddListener(ClosePopupButtonClicked);
            _sm.SalespersonFilterActivities_Button_Cancel2.onClick.AddListener(ClosePopupButtonClicked);
            
            _sm.SalespersonFilterActivities_Toggle_Completed.onValueChanged.AddListener(OnToggleCompletedValueChanged);
            _sm.SalespersonFilterActivities_Toggle_Uncompleted.onValueChanged.AddListener(OnToggleUncompletedValueChanged);
            _sm.SalespersonFilterActivities_Toggle_Late.onValueChanged.AddListener(OnToggleLateValueChanged);

            _sm.SalespersonFilterActivities_ButtonSelect_FromDate.OnSelect.AddListener(OnFromDateSelect);
            _sm.SalespersonFilterActivities_ButtonSelect_FromDate.OnClear.AddListener(OnFromDateClear);
            
            _sm.SalespersonFilterActivities_ButtonSelect_ToDate.OnSelect.AddListener(OnToDateSelect);
            _sm.SalespersonFilterActivities_ButtonSelect_ToDate.OnClear.AddListener(OnToDateClear);

            _sm.SalespersonFilterActivities_Button_Reset.onClick.AddListener(OnButtonResetClicked);
            _sm.SalespersonFilterActivities_Button_Apply.onClick.AddListener(OnButtonApplyClicked);
            
            // The listeners are attached before this runs, so setting the toggles' isOn can fire
            // their handlers, which write the same values back into filter.
            UpdateView();
        }
        public override void UpdateLogic()
        {
            base.UpdateLogic();
        }
        public override void Exit()
        {
            base.Exit();

            _sm.SalespersonFilterActivities_Canvas.enabled = false;

            _sm.SalespersonFilterActivities_Button_Cancel.onClick.RemoveListener(ClosePopupButtonClicked);
            _sm.SalespersonFilterActivities_Button_Cancel2.onClick.RemoveListener(ClosePopupButtonClicked);
            
            _sm.SalespersonFilterActivities_Toggle_Completed.onValueChanged.RemoveListener(OnToggleCompletedValueChanged);
            _sm.SalespersonFilterActivities_Toggle_Uncompleted.onValueChanged.RemoveListener(OnToggleUncompletedValueChanged);
            _sm.SalespersonFilterActivities_Toggle_Late.onValueChanged.RemoveListener(OnToggleLateValueChanged);

            _sm.SalespersonFilterActivities_ButtonSelect_FromDate.OnSelect.RemoveListener(OnFromDateSelect);
            _sm.SalespersonFilterActivities_ButtonSelect_FromDate.OnClear.RemoveListener(OnFromDateClear);
            
            _sm.SalespersonFilterActivities_ButtonSelect_ToDate.OnSelect.RemoveListener(OnToDateSelect);
            _sm.SalespersonFilterActivities_ButtonSelect_ToDate.OnClear.RemoveListener(OnToDateClear);

            _sm.SalespersonFilterActivities_Button_Reset.onClick.RemoveListener(OnButtonResetClicked);
            _sm.SalespersonFilterActivities_Button_Apply.onClick.RemoveListener(OnButtonApplyClicked);
        }

        public override bool Validate()
        {
            // Needs exactly three arguments. Each must be non-null and of the exact type, because
            // GetType comparison rejects subclasses.
            if (parameters.Length != 3)
            {
                return false;
            }

            if (parameters[0] == null || parameters[0].GetType() != typeof(ActivityFilter))
            {
                return false;
            }

            if (parameters[1] == null || parameters[1].GetType() != typeof(FilterActivities_OnFilterApplied))
            {
                return false;
            }
            
            if (parameters[2] == null || parameters[2].GetType() != typeof(FilterActivities_OnCancel))
            {
                return false;
            }
            
            return true;
        }
        #endregion

     

        private void ClosePopupButtonClicked()
        {
            onCancel();
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateOFF);
        }
        
        /// <summary>
        /// Sends a new default ActivityFilter instead of the edited one, so the caller gets a reset
        /// filter.
        /// </summary>
        private void OnButtonResetClicked()
        {
            onApplyFilter(new ActivityFilter());
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateOFF);
        }
        
        private void OnButtonApplyClicked()
        {
            onApplyFilter(filter);
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateOFF);
        }

        private void OnToggleCompletedValueChanged(bool value)
        {
            filter.Completed = value;
        }
        
        private void OnToggleUncompletedValueChanged(bool value)
        {
            filter.Uncompleted = value;
        }
        
        private void OnToggleLateValueChanged(bool value)
        {
            filter.Late = value;
        }
        
        
        /// <summary>
        /// Opens the date popup with callbacks bound to this state and then closes this popup.
        /// filter keeps its edits, because the OFF state does not touch it.
        /// </summary>
        private void OnFromDateSelect()
        {
            SelectDateStateMachine.Instance.ChangeState(SelectDateStateMachine.Instance.selectDatePopupON, new OnSelectDatePopup_SelectedDate(OnFromDateSelected),new OnSelectDatePopup_Cancel(OnSelectDateCancel));
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateOFF);
        }

        private void OnFromDateClear()
        {
            filter.FromDate = null;
        }

        private void OnFromDateSelected(DateTime date)
        {
            filter.FromDate = date;
            // Re-enters ON with the edited filter and the same callbacks. Enter then builds a
            // fresh working filter from it, and UpdateView shows the new date.
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateON, filter,onApplyFilter,onCancel);
        }

        private void OnSelectDateCancel()
        {
            // A cancelled date pick re-enters with the filter unchanged, so earlier edits made in
            // this popup are kept.
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateON, filter,onApplyFilter,onCancel);
        }
        
        private void OnToDateSelect()
        {
            SelectDateStateMachine.Instance.ChangeState(SelectDateStateMachine.Instance.selectDatePopupON, new OnSelectDatePopup_SelectedDate(OnToDateSelected),new OnSelectDatePopup_Cancel(OnSelectDateCancel));
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateOFF);
        }

        private void OnToDateClear()
        {
            filter.ToDate = null;
        }

        private void OnToDateSelected(DateTime date)
        {
            filter.ToDate = date;
            _sm.ChangeState(_sm.salespersonFilterActivitiesStateON, filter,onApplyFilter,onCancel);
        }

        private void UpdateView()
        {
            // A null date is passed to Display as null, and a set date is passed as its long
            // formatted text.
            _sm.SalespersonFilterActivities_ButtonSelect_FromDate.Display(filter.FromDate != null ? DateTimeUtility.GetFormattedDate_Long((DateTime)filter.FromDate) : null);
            _sm.SalespersonFilterActivities_ButtonSelect_ToDate.Display(filter.ToDate != null ? DateTimeUtility.GetFormattedDate_Long((DateTime)filter.ToDate) : null);

            _sm.SalespersonFilterActivities_Toggle_Completed.isOn = filter.Completed;
            _sm.SalespersonFilterActivities_Toggle_Uncompleted.isOn = filter.Uncompleted;
            _sm.SalespersonFilterActivities_Toggle_Late.isOn = filter.Late;
        }
    
    }
}
