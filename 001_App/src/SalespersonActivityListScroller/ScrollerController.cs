/*
 * Drives the salesperson activity list. It owns the row data, tells the EnhancedScroller how many
 * fixed-height rows there are, and picks a cell prefab by activity type. Cells are not bound in
 * GetCellView; they are bound when the scroller reports them visible, and each cell type gets its
 * own callback. The controller forwards those callbacks to its UnityEvents or to a state change.
 */
using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace SalespersonActivityListScroller
{
    public class ScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        AppStateMachine _sm;
        List<Data> _data;
        public EnhancedScroller scroller;
        /// <summary>
        /// Every row uses this height, whatever its activity type.
        /// </summary>
        private float cellHeight = 440;
        /// <summary>
        /// The order is fixed: index 0 is the task layout, 1 the scheduled call and 2 the quote
        /// request, and unknown types fall back to 0.
        /// </summary>
        public List<CellViewActivity> CellViewPrefabs;

        public UnityEngine.Events.UnityEvent<bool> OnTaskCompletionStatusChanged = new UnityEngine.Events.UnityEvent<bool>();
        public UnityEngine.Events.UnityEvent<EnhancedScrollerCellView> OnCallDeletedEvent = new UnityEngine.Events.UnityEvent<EnhancedScrollerCellView>();

        void Awake()
        {
            _sm = AppStateMachine.Instance;
        }

        void Start()
        {
            // The hooks and list are set up here in Start, so a SetList call before Start finds
            // _data null and adds no rows.
            scroller.cellViewVisibilityChanged = CellViewVisibilityChanged;
            scroller.cellViewWillRecycle = CellViewWillRecycle;
            scroller.Delegate = this;
            _data = new List<Data>();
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
            // Returns the cell unbound; its data is set in CellViewVisibilityChanged.
            CellViewActivity cellView;

            switch (_data[dataIndex].activity.Type)
            {
                case ActivityTypes.TASK:
                    cellView = scroller.GetCellView(CellViewPrefabs[0]) as CellViewActivity;
                    break;
                
                case ActivityTypes.CALLSCHEDULED:
                    cellView = scroller.GetCellView(CellViewPrefabs[1]) as CellViewActivity;
                    break;
                
                case ActivityTypes.QUOTE_REQUEST:
                    cellView = scroller.GetCellView(CellViewPrefabs[2]) as CellViewActivity;
                    break;
                
                default:
                    Debug.LogError("Did not find activity type, while retreiving the activity cell view. Defaulting to TASK layout.");
                    cellView = scroller.GetCellView(CellViewPrefabs[0]) as CellViewActivity;
                    break;
            }

            return cellView;
        }

        public void SetList(List<Activity> activities)
        {
            _data?.Clear();

            if (activities is not null && _data is not null)
            {
                foreach (var activity in activities)
                {
                    // Null activities are skipped, so a row's data index can be lower than its
                    // position in the input list.
                    if (activity is not null)
                    {
                        _data.Add(new Data(activity));
                    }
                }
            }

            // Reloads at the current normalized scroll position, so refreshing the list keeps the
            // user's place.
            scroller.ReloadData(scroller.NormalizedScrollPosition);
        }

        void CellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            CellViewActivity cell = cellView as CellViewActivity;

            // A cell that becomes visible is bound to the row at its dataIndex with the callback
            // for its type; a scheduled-call cell that becomes hidden drops its call snapshot.
            if(cell.active)
            {
                if(cell is CellViewActivityScheduledCall)
                {
                    (cell as CellViewActivityScheduledCall).SetData(_data[cell.dataIndex], OnCallDeleted);
                }
                else if (cell is CellViewActivityAction)
                {
                    (cell as CellViewActivityAction).SetData(_data[cell.dataIndex], OnFullfillQuoteButtonClick);
                }
                else if (cell is CellViewActivityTask)
                {
                    (cell as CellViewActivityTask).SetData(_data[cell.dataIndex], onTaskActivityCompletedStatusChanged);
                }
            }
            else
            {
                if (cell is CellViewActivityScheduledCall)
                {
                    (cell as CellViewActivityScheduledCall).Clear();
                }
            }
        }

        void onTaskActivityCompletedStatusChanged(bool change)
        {
            OnTaskCompletionStatusChanged.Invoke(change);
        }

        void OnCallDeleted(EnhancedScrollerCellView cellView)
        {
            OnCallDeletedEvent.Invoke(cellView);
        }

        void OnFullfillQuoteButtonClick(EnhancedScrollerCellView cellView)
        {
            // Fetches the state machine again if Awake found none.
            if(_sm is null)
            {
                _sm = AppStateMachine.Instance;
            }

            CellViewActivity cell = cellView as CellViewActivity;
            // Opens the project overview state for the activity's ProjectId.
            _sm.ChangeState(_sm.salespersonProjectOverviewNewState, cell.data.activity.ProjectId);
        }

        void CellViewWillRecycle(EnhancedScrollerCellView cellView)
        {
            (cellView as CellViewActivity).WillRecycle();
        }

    }
}
