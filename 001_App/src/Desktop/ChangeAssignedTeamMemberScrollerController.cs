/*
 * Lists salespeople with one marked: SetList marks the customer's current salesperson by id and
 * stores the callback every row's button calls with its salesperson, and HandleSelection moves the
 * mark and reloads so all visible rows are redrawn.
 */
using System;
using System.Collections.Generic;
using App;

namespace Desktop
{
    /// <summary>
    /// The salespeople a customer can be assigned to; the customer's salesperson is highlighted until another
    /// is selected.
    /// </summary>
    public class ChangeAssignedTeamMemberScrollerController : ListScrollerController<User, TeamMemberCellView>
    {
        private string _selectedId;
        private Action<User> _onSalespersonSelected;

        protected override float CellHeight => 64f;

        protected override void SetData(TeamMemberCellView cellView, User salesperson)
        {
            cellView.SetData(salesperson, salesperson.Id == _selectedId, () => _onSalespersonSelected(salesperson));
        }

        public void SetList(List<User> salespersons, User customer, Action<User> onSalespersonSelected)
        {
            _selectedId = customer?.AssociatedUserId;
            _onSalespersonSelected = onSalespersonSelected;
            Show(salespersons);
        }

        public void HandleSelection(User selected)
        {
            // A click only calls the callback; the mark moves when the caller calls this, and
            // selected must not be null.
            _selectedId = selected.Id;
            scroller.ReloadData();
        }
    }
}
