/*
 * Base for list controllers: a subclass gives a fixed row height and how one item fills one cell,
 * then calls Show with a list. The scroller asks back through the delegate methods for the count,
 * each row's size and each visible cell, which it takes from its recycled views of the single
 * prefab.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Feeds an EnhancedScroller with one row per item, each a cell made from one prefab. Null lists nothing.
    /// </summary>
    public abstract class ListScrollerController<TItem, TCell> : MonoBehaviour, IEnhancedScrollerDelegate where TCell : EnhancedScrollerCellView
    {
        public EnhancedScroller scroller;
        public TCell CellViewPrefab;
        protected List<TItem> _items = new List<TItem>();

        protected abstract float CellHeight { get; }

        /// <summary>
        /// The delegate is set here, so the first reload shows whatever _items holds by then, an
        /// empty list unless Show already ran.
        /// </summary>
        private void Start()
        {
            scroller.Delegate = this;
            scroller.ReloadData();
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _items.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return CellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The scroller can hand back a recycled cell, so SetData has to overwrite everything a
            // row shows.
            TCell cellView = scroller.GetCellView(CellViewPrefab) as TCell;
            SetData(cellView, _items[dataIndex]);
            return cellView;
        }

        protected abstract void SetData(TCell cellView, TItem item);

        protected void Show(List<TItem> items)
        {
            // Null becomes an empty list so GetNumberOfCells never reads null; the list given is
            // kept by reference, not copied.
            _items = items ?? new List<TItem>();
            scroller.ReloadData();
        }
    }
}
