/*
 * One availability schedule row. SetData shows the schedule description and hides the delete
 * button on the salesperson's active schedule. Delete calls back to the controller with no
 * arguments, and edit opens the edit state for this row's dataIndex.
 */
using System;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SalespersonAvailabilityListScroller
{
    public class CellView : EnhancedScrollerCellView
    {
        AppStateMachine _sm;
        private Data data;
        public TMP_Text label;
        public Button delete;
        public Button edit;
        Action OnDeleteSchedule;
        private void Awake()
        {
            _sm = AppStateMachine.Instance;
        }

        public void SetData(Data data, Action onDeleteSchedule)
        {
            this.data = data;
            OnDeleteSchedule = onDeleteSchedule;
            label.text = data.schedule.Description;
            // Matched by Id, so delete stays visible on each schedule except the salesperson's
            // active one.
            delete.gameObject.SetActive(data.salesperson.ActiveSchedule.Id != data.schedule.Id);
        }

        private void OnButtonDeleteClick()
        {
            OnDeleteSchedule?.Invoke();
        }

        private void OnButtonEditClick()
        {
            // Passes the scroller's dataIndex rather than the schedule, so the edit state must
            // index a list in the same order.
            _sm.ChangeState(_sm.salespersonEditAvailabilityScheduleState, dataIndex);
        }

        private void OnEnable()
        {
            delete.onClick.AddListener(OnButtonDeleteClick);
            edit.onClick.AddListener(OnButtonEditClick);
        }

        private void OnDisable()
        {
            delete.onClick.RemoveListener(OnButtonDeleteClick);
            edit.onClick.RemoveListener(OnButtonEditClick);
        }

    }
}
