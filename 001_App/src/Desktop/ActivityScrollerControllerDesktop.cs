/*
 * Shows activities, each paired with its customer, as rows in an EnhancedScroller. Each row's
 * prefab is chosen by activity type, and its data is bound only when the row becomes visible.
 * Start sets up the visibility and recycle callbacks and makes this object the scroller's
 * delegate. SetList rebuilds the rows and reloads the scroller without moving the scroll position.
 * Task completion and call deletion inside a row are passed on through the public UnityEvents. A
 * quote request's action button instead moves the state machine to the project overview for that
 * activity's project.
 */
using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.Events;

namespace Desktop
{
    public class ActivityScrollerControllerDesktop : MonoBehaviour, IEnhancedScrollerDelegate
    {
        /// <summary>
        /// One entry per row, in display order; the dataIndex the scroller passes to the callbacks
        /// below indexes this list.
        /// </summary>
        private List<DataActivityDesktop> _data = new List<DataActivityDesktop>();
        /// <summary>
        /// Every row has this same height, whatever its activity type.
        /// </summary>
        private float cellHeight = 64f;
        public UnityEvent<bool> OnTaskCompletionStatusChanged = new UnityEvent<bool>();
        public UnityEvent<EnhancedScrollerCellView> OnCallDeletedEvent = new UnityEvent<EnhancedScrollerCellView>();

        private DesktopStateMachine _sm;
        public EnhancedScroller scroller;
        public List<CellViewActivityDesktop> CellViewPrefabs;

        private void Start()
        {
            _sm = DesktopStateMachine.Instance;
            scroller.cellViewVisibilityChanged = CellViewVisibilityChanged;
            scroller.cellViewWillRecycle = CellViewWillRecycle;
            scroller.Delegate = this;
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data.Count;
        }

        /// <summary>
        /// Overload without the scroller argument, so the row count can be read outside the
        /// delegate interface.
        /// </summary>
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
            CellViewActivityDesktop cellView;
            // Prefab slots are fixed by position: 0 for a task, 1 for a scheduled call and 2 for a
            // quote request. CellViewPrefabs therefore needs at least three entries in that order.
            // An unknown type logs an error and uses slot 0.
            switch (_data[dataIndex].Activity.Type)
            {
                case ActivityTypes.TASK:
                    cellView = scroller.GetCellView(CellViewPrefabs[0]) as CellViewActivityDesktop;
                    break;
                case ActivityTypes.CALLSCHEDULED:
                    cellView = scroller.GetCellView(CellViewPrefabs[1]) as CellViewActivityDesktop;
                    break;
                case ActivityTypes.QUOTE_REQUEST:
                    cellView = scroller.GetCellView(CellViewPrefabs[2]) as CellViewActivityDesktop;
                    break;
                default:
                    Debug.LogError("Did not find activity type, while retreiving the activity cell view. Defaulting to TASK layout.");
                    cellView = scroller.GetCellView(CellViewPrefabs[0]) as CellViewActivityDesktop;
                    break;
            }
            return cellView;
        }

        /// <summary>
        /// Rebuilds the rows from scratch. A null activities list leaves the scroller empty. users
        /// must be non-null whenever activities has items. When no user's Id matches an activity's
        /// CustomerId, Find gives null, and that row shows the "Could not find customer" error
        /// panel.
        /// </summary>
        public void SetList(List<Activity> activities, List<User> users)
        {
           
            _data.Clear();
            if(activities != null)
            {               
                foreach(Activity activity in activities)
                {
                    User customer = users.Find(x => x.Id.Equals(activity.CustomerId));
                    _data.Add(new DataActivityDesktop(activity, customer));
                }
            }
            // Passing the current normalized position keeps the view where it was instead of
            // jumping when the list is replaced.
            scroller.ReloadData(scroller.NormalizedScrollPosition);
        }

        /// <summary>
        /// The cell's concrete type decides which SetData overload runs and which callback it gets:
        /// delete for calls, project navigation for actions, completion status for tasks. The
        /// cell's dataIndex selects the row data.
        /// </summary>
        private void CellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            CellViewActivityDesktop castedCellView = cellView as CellViewActivityDesktop;

            if (castedCellView.active)
            {
                if (castedCellView is CellViewActivityScheduledCallDesktop)
                {
                    ((CellViewActivityScheduledCallDesktop)castedCellView).SetData(_data[castedCellView.dataIndex], OnCallDeleted);
                }
                else if (castedCellView is CellViewActivityActionDesktop)
                {
                    ((CellViewActivityActionDesktop)castedCellView).SetData(_data[castedCellView.dataIndex], OnFullfillQuoteButtonClick);
                }
                else if (castedCellView is CellViewActivityTaskDesktop)
                {
                    ((CellViewActivityTaskDesktop)castedCellView).SetData(_data[castedCellView.dataIndex], onTaskActivityCompletedStatusChanged);
                }
            }
            else
            {
                // When a row scrolls out, only scheduled-call cells drop their cached call; other
                // types keep their state until rebound.
                if (castedCellView is CellViewActivityScheduledCallDesktop)
                {
                    ((CellViewActivityScheduledCallDesktop)castedCellView).Clear();
                }
            }
        }

        private void onTaskActivityCompletedStatusChanged(bool change)
        {
            OnTaskCompletionStatusChanged.Invoke(change);
        }

        private void OnCallDeleted(EnhancedScrollerCellView cellView)
        {
            OnCallDeletedEvent.Invoke(cellView);
        }

        /// <summary>
        /// _sm is fetched again if this runs before Start has set it. The project id comes from the
        /// clicked cell's own data, not from an index into _data.
        /// </summary>
        private void OnFullfillQuoteButtonClick(EnhancedScrollerCellView cellView)
        {
            if (_sm == null)
            {
                _sm = DesktopStateMachine.Instance;
            }

            CellViewActivityDesktop castedCellView = cellView as CellViewActivityDesktop;

            _sm.ChangeState(_sm.projectOverviewState, castedCellView.data.Activity.ProjectId);
        }

        /// <summary>
        /// Gives the cell its own hook to reset before the scroller reuses it for another row.
        /// </summary>
        private void CellViewWillRecycle(EnhancedScrollerCellView cellView)
        {
            var castedCellView = cellView as CellViewActivityDesktop;
            castedCellView.WillRecycle();
        }
    }
}
