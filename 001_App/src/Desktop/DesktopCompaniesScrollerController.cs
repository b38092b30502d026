/*
 * Lists user and company pairs in a scroller. Clicking a row signs in as that row's user through
 * AuthManager, runs the state machine's initial checks, then resets the home states and opens the
 * salesperson home state. SetList destroys textures held by the previous rows, except the shared
 * default icon, before building the new rows.
 */
using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using Aldalix.FiniteStateMachine;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    public  class DesktopCompaniesScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        [SerializeField] private EnhancedScroller scroller;
        [SerializeField] private CompanyCellView CellViewPrefab;
        /// <summary>
        /// Stays null until Start or ClearList creates it; both use ??= so neither replaces a list
        /// the other made.
        /// </summary>
        private List<CompanyCellViewData> _data;
        private DesktopStateMachine _sm;
        private float cellHeight = 64f;
        private void Start()
        {
            _sm = DesktopStateMachine.Instance;
            scroller.Delegate = this;
            _data ??= new List<CompanyCellViewData>();
            scroller.cellViewVisibilityChanged = CellViewVisibilityChanged;
            scroller.cellViewWillRecycle = CellViewWillRecycle;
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
            // Every row uses the one prefab; data is bound in CellViewVisibilityChanged, not here.
            return scroller.GetCellView(CellViewPrefab) as CompanyCellView;
        }

        private void CellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            CompanyCellView castedCellView = cellView as CompanyCellView;

            if (castedCellView.active)
            {
                // The lambda reads cellView.dataIndex when clicked, not when bound, so it picks up
                // the index the cell holds at click time.
                System.Action action = () => CellViewClicked(_data[cellView.dataIndex].User);
                castedCellView.SetData(_data[cellView.dataIndex], action);

            }
            else
            {
                // A hidden row clears its icon.
                castedCellView.ClearIcon();
            }
        }

        private void CellViewWillRecycle(EnhancedScrollerCellView cellView)
        {
            var castedCellView = cellView as CompanyCellView;
            castedCellView.WillRecycle();
        }

        public void SetList(List<(User, Company)> data)
        {
            ClearList();

            if (data != null && data.Count > 0)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    // Each row gets the StorageManager along with its user and company.
                    _data.Add(new CompanyCellViewData(data[i].Item1, data[i].Item2, _sm.StorageManager));
                }
            }
            // Called without a position argument, unlike the activity list, which passes its
            // current normalized position.
            scroller.ReloadData();
        }
        private void ClearList()
        {
            // SetList can run before Start, so the state machine is fetched and the list made here
            // if they are still unset.
            if (!_sm)
            {
                _sm = DesktopStateMachine.Instance;
            }
            _data ??= new List<CompanyCellViewData>();
            foreach (var cellData in _data)
            {
                // The default icon is shared by many rows, so only the other textures are
                // destroyed and nulled. Destroying the shared one would blank every row that uses
                // it.
                if (cellData.Texture && cellData.Texture != _sm.StorageManager.DefaultIcon)
                {
                    Destroy(cellData.Texture);
                    cellData.Texture = null;
                }
            }
            _data.Clear();
        }
        private void CellViewClicked(User user)
        {
            SetUser(user);
        }
        private void SetUser(User user)
        {
            // The user is set before InitialChecks runs; the home state opens only when its
            // callback fires.
            _sm.AuthManager.SetUser(user);
            _sm.InitialChecks(()=> GoToState());
        }
        private void GoToState()
        {
            _sm.ResetHomeStates();
            _sm.ChangeState(_sm.salespersonHomeState);
        }
    }
}
