using App;
using EnhancedUI.EnhancedScroller;
using TMPro;

namespace TeamListScroller
{
    /// <summary>
    /// A team member's row: the name, or the email when the name is blank.
    /// </summary>
    public class CellView : EnhancedScrollerCellView
    {
        public TMP_Text nameLabel;

        public void SetData(User user)
        {
            nameLabel.text = user.FullNameOrEmail;
        }
    }
}
