using System;
using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace Desktop
{
    /// <summary>
    /// The salespeople a customer can be assigned to; the customer's salesperson is highlighted until another
    /// is selected.
    /// </summary>
    public class ChangeAssignedTeamMemberScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public TeamMemberCellView CellViewPrefab;
        private float cellHeight = 64f;
        private List<User> _salespersons = new List<User>();
        private string _selectedId;
        private Action<User> _onSalespersonSelected;

        private void Start()
        {
            scroller.Delegate = this;
            scroller.ReloadData();
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _salespersons.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            TeamMemberCellView cellView = scroller.GetCellView(CellViewPrefab) as TeamMemberCellView;
            User salesperson = _salespersons[dataIndex];
            cellView.SetData(salesperson, salesperson.Id == _selectedId, () => _onSalespersonSelected(salesperson));
            return cellView;
        }

        /// <summary>
        /// Null lists nothing.
        /// </summary>
        public void SetList(List<User> salespersons, User customer, Action<User> onSalespersonSelected)
        {
            _salespersons = salespersons ?? new List<User>();
            _selectedId = customer?.AssociatedUserId;
            _onSalespersonSelected = onSalespersonSelected;
            scroller.ReloadData();
        }

        public void HandleSelection(User selected)
        {
            _selectedId = selected.Id;
            scroller.ReloadData();
        }
    }
}
