using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace AdminProductListScroller
{
    /// <summary>
    /// The company's products, one row each.
    /// </summary>
    public class ScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public CellView CellViewPrefab;
        private float cellHeight = 64f;
        private List<Product> _products = new List<Product>();

        private void Start()
        {
            scroller.Delegate = this;
            scroller.ReloadData();
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _products.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            CellView cellView = scroller.GetCellView(CellViewPrefab) as CellView;
            cellView.Text_Name.text = _products[dataIndex].Name;
            return cellView;
        }

        /// <summary>
        /// Null lists nothing.
        /// </summary>
        public void SetList(List<Product> products)
        {
            _products = products ?? new List<Product>();
            scroller.ReloadData();
        }
    }
}
