// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller): a list that asks its delegate for a cell view per row,
// makes each from its prefab (recycling the ones it has), and tells the delegates when cells show and are recycled.
// Every row counts as visible; a row's cell is named Cell<row>, a recycled one after its prefab.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void CellViewWillRecycleDelegate(EnhancedScrollerCellView cellView);

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        [HideInInspector] public int dataIndex;
        [HideInInspector] public bool active;
        internal EnhancedScrollerCellView prefab;
    }

    public class EnhancedScroller : MonoBehaviour
    {
        public IEnhancedScrollerDelegate Delegate;
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public CellViewWillRecycleDelegate cellViewWillRecycle;
        public ScrollRect ScrollRect;
        public RectTransform Container;
        public float NormalizedScrollPosition;

        private readonly List<EnhancedScrollerCellView> _active = new List<EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> _recycled = new List<EnhancedScrollerCellView>();

        /// <summary>The cell views showing now, in row order.</summary>
        public IReadOnlyList<EnhancedScrollerCellView> ActiveCellViews => _active;

        /// <summary>A recycled cell made from the same prefab, or a new one made from it.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            var cell = _recycled.FirstOrDefault(c => c.prefab == cellPrefab);
            if (cell != null)
            {
                _recycled.Remove(cell);
                return cell;
            }
            cell = Instantiate(cellPrefab, Container != null ? Container : transform);
            cell.prefab = cellPrefab;
            return cell;
        }

        public void ReloadData(float scrollPositionFactor = 0)
        {
            foreach (var cell in _active)
            {
                cellViewWillRecycle?.Invoke(cell);
                cell.active = false;
                cell.gameObject.SetActive(false);
                cell.name = cell.prefab.name;
                cellViewVisibilityChanged?.Invoke(cell);
                _recycled.Add(cell);
            }
            _active.Clear();
            int count = Delegate?.GetNumberOfCells(this) ?? 0;
            for (int i = 0; i < count; i++)
            {
                var cell = Delegate.GetCellView(this, i, i);
                cell.dataIndex = i;
                cell.name = "Cell" + i;
                cell.active = true;
                cell.gameObject.SetActive(true);
                ((RectTransform)cell.transform).sizeDelta = new Vector2(((RectTransform)cell.transform).sizeDelta.x, Delegate.GetCellViewSize(this, i));
                cell.transform.SetAsLastSibling();
                _active.Add(cell);
                cellViewVisibilityChanged?.Invoke(cell);
            }
            NormalizedScrollPosition = scrollPositionFactor;
        }

        public void JumpToDataIndex(int dataIndex)
        {
            int count = Delegate?.GetNumberOfCells(this) ?? 0;
            NormalizedScrollPosition = count > 1 ? Mathf.Clamp01((float)dataIndex / (count - 1)) : 0;
        }
    }
}
