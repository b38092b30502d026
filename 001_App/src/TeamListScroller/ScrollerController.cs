/*
 * Shows the given users in fixed 160-unit rows, one CellView each; a null list shows as empty, and
 * the list is kept as given.
 */
using System.Collections.Generic;
using App;

namespace TeamListScroller
{
    /// <summary>
    /// Lists the team's members, one row each.
    /// </summary>
    public class ScrollerController : ListScrollerController<User, CellView>
    {
        protected override float CellHeight => 160f;

        protected override void SetData(CellView cellView, User user)
        {
            cellView.SetData(user);
        }

        public void SetList(List<User> users)
        {
            Show(users);
        }
    }
}
