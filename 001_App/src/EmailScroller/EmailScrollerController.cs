using System;
using System.Collections.Generic;
using App;

namespace EmailScroller
{
    /// <summary>
    /// Rows of emails to invite: starts with one empty row; rows are added and deleted by the user.
    /// </summary>
    public class EmailScrollerController : ListScrollerController<Data, CellView>
    {
        private Action _onRowDelete;

        protected override float CellHeight => 120f;

        protected override void SetData(CellView cellView, Data data)
        {
            cellView.SetData(data, () => DeleteRow(data));
        }

        /// <summary>
        /// Back to one empty row.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
            AddRow();
        }

        public void AddRow()
        {
            _items.Add(new Data());
            scroller.ReloadData();
        }

        /// <summary>
        /// The rows themselves, not a copy.
        /// </summary>
        public List<Data> GetData()
        {
            return _items;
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
            _items.Remove(data);
            data.CellView = null;
            scroller.ReloadData();
            _onRowDelete?.Invoke();
        }
    }
}
