using EnhancedUI.EnhancedScroller;
using TMPro;

namespace AdminProductListScroller
{
    /// <summary>
    /// A product's row: its name.
    /// </summary>
    public class CellView : EnhancedScrollerCellView
    {
        public TMP_Text Text_Name;
    }
}
