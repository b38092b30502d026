using EnhancedUI.EnhancedScroller;
using TMPro;

namespace SalespersonClientProjectsScroller
{
    /// <summary>
    /// A client's project row: the project's name.
    /// </summary>
    public class CellView : EnhancedScrollerCellView
    {
        public TMP_Text projectName;

        public void SetData(Data data)
        {
            projectName.text = data.Project.Name;
        }
    }
}
