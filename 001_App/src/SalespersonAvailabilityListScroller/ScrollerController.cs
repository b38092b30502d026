/*
 * Feeds a fixed-height list of availability schedules to the EnhancedScroller and binds each cell
 * as the scroller fetches it. A delete click comes back with the row index, and the controller
 * turns it into the Schedule passed to the callback given to SetList.
 */
using System;
using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace SalespersonAvailabilityListScroller
{
    public class ScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        AppStateMachine _sm;
        private List<Data> _data = new List<Data>();
        public EnhancedScroller scroller;
        [SerializeField]
        private float cellHeight = 160;
        private User salesperson;
        public CellView CellViewPrefab;
        public Action<Schedule> OnScheduleDeleted;

        void Start()
        {
            _sm = AppStateMachine.Instance;
            scroller.Delegate = this;
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data.Count;
        }

        public int GetNumberOfCells()
        {
            return _data.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            CellView cellView = scroller.GetCellView(CellViewPrefab) as CellView;
            // The lambda captures this dataIndex, and a recycled cell gets a fresh closure each
            // time it is bound, so delete always refers to the row currently shown.
            cellView.SetData(_data[dataIndex], () => OnDeleteSchedule(dataIndex));

            return cellView;
        }

        public void SetList(List<App.Schedule> schedules, User salesperson, Action<Schedule> onScheduleDeleted)
        {
            OnScheduleDeleted = onScheduleDeleted;

            _data?.Clear();
            this.salesperson = salesperson;

            // A null salesperson leaves the list empty even when schedules are given.
            if (schedules != null && salesperson != null)
            {
                for (int i = 0; i < schedules.Count; i++)
                {
                    _data.Add(new Data(schedules[i], salesperson));
                }
            }

            scroller.ReloadData();
        }

        void OnDeleteSchedule(int index)
        {
            // OnScheduleDeleted is invoked without a null check, so SetList must have supplied a
            // callback before any delete click.
            OnScheduleDeleted.Invoke(_data[index].schedule);
        }
    }
}
