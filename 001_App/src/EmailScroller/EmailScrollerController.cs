using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace EmailScroller
{
    /// <summary>
    /// Rows of emails to invite: starts with one empty row; rows are added and deleted by the user.
    /// </summary>
    public class EmailScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public CellView CellViewPrefab;
        private float cellHeight = 120f;
        private List<Data> _data = new List<Data>();
        private Action _onRowDelete;

        private void Start()
        {
            scroller.Delegate = this;
            scroller.ReloadData();
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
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
            Data data = _data[dataIndex];
            cellView.SetData(data, () => DeleteRow(data));
            return cellView;
        }

        /// <summary>
        /// Back to one empty row.
        /// </summary>
        public void Clear()
        {
            _data.Clear();
            AddRow();
        }

        public void AddRow()
        {
            _data.Add(new Data());
            scroller.ReloadData();
        }

        /// <summary>
        /// The rows themselves, not a copy.
        /// </summary>
        public List<Data> GetData()
        {
            return _data;
        }

        /// <summary>
        /// Replaces the action run after a row is deleted.
        /// </summary>
        public void SetOnRowDeleteDelegate(Action onRowDelete)
        {
            _onRowDelete = onRowDelete;
        }

        private void DeleteRow(Data data)
        {
            _data.Remove(data);
            data.CellView = null;
            scroller.ReloadData();
            _onRowDelete?.Invoke();
        }
    }
}
