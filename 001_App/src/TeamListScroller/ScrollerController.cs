using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace TeamListScroller
{
    /// <summary>
    /// Lists the team's members, one row each.
    /// </summary>
    public class ScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        [SerializeField]
        private float cellHeight = 160f;
        private List<User> _users = new List<User>();
        public EnhancedScroller scroller;
        public CellView CellViewPrefab;

        void Awake()
        {
            scroller.Delegate = this;
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _users.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            CellView cellView = scroller.GetCellView(CellViewPrefab) as CellView;
            cellView.SetData(_users[dataIndex]);
            return cellView;
        }

        /// <summary>
        /// Replaces the whole list; null leaves zero rows.
        /// </summary>
        public void SetList(List<User> users)
        {
            _users = users ?? new List<User>();
            scroller.ReloadData();
        }
    }
}
