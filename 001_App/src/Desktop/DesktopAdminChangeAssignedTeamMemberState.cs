/*
 * Lets an admin reassign a customer to another salesperson from the same company. Validate
 * requires a string first parameter, which Enter takes as the customer id. Enter then shows the
 * canvas, loads that customer and, in its success callback, loads the company's salespeople, hands
 * them to the scroller together with the customer and a selection callback, and fills the heading.
 * A pick from the list is stored and highlighted, and Save sends the change through
 * FirebaseFunctionsManager, updating the local customer on success. Any failed load goes back, and
 * Clear empties the stored data and the scroller.
 */
using App;
using Cysharp.Threading.Tasks;
using System.Collections.Generic;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminChangeAssignedTeamMemberState : State
    {
        DesktopStateMachine _sm;

        string _customerId;
        User _customer;
        /// <summary>
        /// The salesperson picked in the list. It is reset to null on every Enter and Clear, so a
        /// stale pick from an earlier visit is never saved.
        /// </summary>
        User _selectedSalesperson;
        List<User> _salespersons = new List<User>();

        public DesktopAdminChangeAssignedTeamMemberState(DesktopStateMachine stateMachine) : base(nameof(DesktopAdminChangeAssignedTeamMemberState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();
            AppManager.SetLoadingScreen(true);
            _customerId = parameters[0].ToString();
            // The canvas and buttons are wired before any data arrives; the loading screen covers
            // the screen until both fetches finish.
            _selectedSalesperson = null;

            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Canvas.enabled = true;
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Button_Back.onClick.AddListener(OnButtonBackClicked);
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Button_SaveChanges.onClick.AddListener(OnButtonSaveChangesClicked);

            User user = new User(_customerId);
            _sm.StartCoroutine(user.GetWithTask<User>(
                    (user) =>
                    {
                        // A missing customer shows an error and goes back without starting the
                        // salesperson query.
                        if (user == null)
                        {
                            string error = "Could not find user";

                            UnityEngine.Debug.LogError(error);

                            _sm.Popup_ErrorMessagePopup.Display(error);

                            AppManager.SetLoadingScreen(false);
                            _sm.Back();
                            return;
                        }

                        _customer = user;

                        // The second query starts only after the customer has loaded, because it
                        // filters by the customer's CompanyId.
                        User queryUser = new User();
                        _sm.StartCoroutine(queryUser.GetAllWithTask<User>(
                                (salespeople) =>
                                {
                                    _salespersons = salespeople;

                                    // The customer is passed alongside the list, and the selection
                                    // callback reports the user's pick back to
                                    // OnSalespersonSelected.
                                    _sm.SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController.SetList(_salespersons, _customer, OnSalespersonSelected);

                                    Display();

                                    AppManager.SetLoadingScreen(false);
                                },
                                (error) =>
                                {
                                    // A failed salesperson query goes back without a popup.
                                    AppManager.SetLoadingScreen(false);
                                    _sm.Back();
                                },
                                new Dictionary<string, string>() { { "CompanyId", _customer.CompanyId }, { "UserType", System.Enum.GetName(typeof(User.UserTypes), User.UserTypes.Salesperson) } }
                            )
                        );
                    },
                    (error) =>
                    {
                        AppManager.SetLoadingScreen(false);
                        _sm.Back();
                    }
                )
            );
        }

        public override void Exit()
        {
            base.Exit();
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Canvas.enabled = false;
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Button_SaveChanges.onClick.RemoveListener(OnButtonSaveChangesClicked);
        }

        public override bool Validate()
        {
            // Entry needs a non-null string as the first parameter; Enter converts it with
            // ToString and uses it as the customer id.
            if (parameters.Length == 0 || parameters[0] == null || parameters[0].GetType() != typeof(string))
                return false;
            return true;
        }

        public override void Display()
        {
            base.Display();
            // The customer's name or email is wrapped in bold tags. Before the customer loads, the
            // heading is empty.
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_Text_CustomerName.text = _customer != null ? "<b>" + _customer.FullNameOrEmail + "</b> is assigned to" : "";
        }

        public override void Clear()
        {
            base.Clear();
            _customer = null;
            _salespersons.Clear();
            _selectedSalesperson = null;
            // Passing nulls empties the scroller so the next customer does not see this customer's
            // list.
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController.SetList(null, null, null);
        }

        private void OnButtonBackClicked()
        {
            _sm.Back();
        }

        /// <summary>
        /// Saving with no salesperson picked in the list, or with the current assignee picked,
        /// makes no call.
        /// </summary>
        private void OnButtonSaveChangesClicked()
        {
            // Picking the salesperson the customer already has counts as no change, so no remote
            // call is made.
            if (_selectedSalesperson == null || _selectedSalesperson.Id.Equals(_customer.AssociatedUserId))
            {
                AppManager.SetLoadingScreen(false);
                return;
            }

            _sm.FirebaseFunctionsManager.UpdateAssociatedUser(_customer.Id, _selectedSalesperson.Id, OnCustomerUpdatedSalespersonIdSuccess, OnCustomerUpdatedSalespersonIdFailure);
        }

        void OnCustomerUpdatedSalespersonIdSuccess()
        {
            // The local customer is updated only after the remote call succeeds, so saving the
            // same pick again is then ignored by the check in OnButtonSaveChangesClicked.
            _customer.AssociatedUserId = _selectedSalesperson.Id;
            AppManager.SetLoadingScreen(false);
        }

        void OnCustomerUpdatedSalespersonIdFailure(string error)
        {
            AppManager.SetLoadingScreen(false);
            // On failure the state stays open with the pick kept, so the user can try saving
            // again.
            _sm.Popup_ErrorMessagePopup.Display(error);
        }

        void OnSalespersonSelected(User salesperson)
        {
            _selectedSalesperson = salesperson;
            // The scroller is told about the pick so it can show which row is selected.
            _sm.SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController.HandleSelection(salesperson);
        }
    }
}
