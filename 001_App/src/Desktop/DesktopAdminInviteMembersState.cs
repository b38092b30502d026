/*
 * Lets an admin invite up to ten salespeople by email. Enter reads an optional next state from its
 * parameters, shows the side menu and canvas, empties the email list and enables adding rows below
 * the limit. Send first validates each row locally, then queues one database lookup per remaining
 * email to reject addresses already in the company. When all lookups finish, OnCheckFinish either
 * stops or passes the surviving rows to SendAllInvitations, which queues one invitation write per
 * row. The shared _checkPassed flag collects failures from every step, and only while it stays
 * true is a success popup shown and the next state, or the previous one, opened.
 */
using App;
using Cysharp.Threading.Tasks;
using EmailScroller;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminInviteMembersState : State
    {
        DesktopStateMachine _sm;
        Invitation _currentInvitation;

        /// <summary>
        /// Filled only when Enter's single parameter is a State. When it is null, a successful send
        /// goes back instead of opening a state.
        /// </summary>
        State _nextState;

        /// <summary>
        /// Shared by every validation step, lookup callback and invitation callback. Any one of
        /// them can set it to false, and none sets it back to true except the start of CheckEmails.
        /// </summary>
        bool _checkPassed;

        /// <summary>
        /// Maximum number of email rows. With 10 rows the add button is disabled; deleting one
        /// brings the count to 9 and enables it again.
        /// </summary>
        int _invitationsLimit = 10;

        public DesktopAdminInviteMembersState(DesktopStateMachine stateMachine) : base(nameof(DesktopAdminInviteMembersState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            _nextState = null;

            if (parameters.Length == 1 && parameters[0] != null && parameters[0] is State)
            {
                _nextState = (State)parameters[0];
            }

            _sm.SideMenu.ShowMenu(true);
            _sm.SideMenu.SelectTeamsButton();
            _sm.SideMenu.GetCompanyInfo();
      
            _sm.SalespersonViewsSendInvitesEmailListState_Canvas.enabled = true;

            _sm.SalespersonViewsSendInvitesEmailListState_Button_SendInvites.onClick.AddListener(OnButtonSendInvitesClicked);
            _sm.SalespersonViewsSendInvitesEmailListState_Button_AddInvite.onClick.AddListener(OnButtonAddInviteClicked);
            _sm.SalespersonViewsSendInvitesEmailListState_Button_Back.onClick.AddListener(OnButtonBackClicked);

            // The email list is emptied on every entry, and the row delete callback is hooked so
            // deletions rerun the limit check.
            _sm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController.Clear();
            _sm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController.SetOnRowDeleteDelegate(CheckEmailsLimit);
            CheckEmailsLimit();
        }

        public override void Exit()
        {
            UniTaskUtility.StopRun(_sm);

            base.Exit();
            _sm.SalespersonViewsSendInvitesEmailListState_Canvas.enabled = false;
            _sm.SalespersonViewsSendInvitesEmailListState_Button_SendInvites.onClick.RemoveListener(OnButtonSendInvitesClicked);
            _sm.SalespersonViewsSendInvitesEmailListState_Button_AddInvite.onClick.RemoveListener(OnButtonAddInviteClicked);
            _sm.SalespersonViewsSendInvitesEmailListState_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
        }

        public override void Display()
        {
            base.Display();
        }

        public override bool Validate()
        {
            return true;
        }

        void OnButtonBackClicked()
        {
            _sm.Back();
        }

        void OnButtonAddInviteClicked()
        {
            _sm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController.AddRow();
            CheckEmailsLimit();
        }

        /// <summary>
        /// Runs on entry and after every add and delete, so deleting a row re-enables the add button
        /// below the limit.
        /// </summary>
        void CheckEmailsLimit()
        {
            EmailScrollerController emailScrollerController = _sm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController;
            List<Data> emailsData = emailScrollerController.GetData();
            _sm.SalespersonViewsSendInvitesEmailListState_Button_AddInvite.interactable = emailsData.Count < _invitationsLimit;
        }

        void OnButtonSendInvitesClicked()
        {
            //Check emails
            CheckEmails();
        }

        void CheckEmails()
        {
            AppManager.SetLoadingScreen(true);

            EmailScrollerController emailScrollerController = _sm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController;
            List<Data> emailsData = emailScrollerController.GetData();
            List<Data> validEmails = new List<Data>();

            _checkPassed = true;
            for (int i = 0; i < emailsData.Count; i++)
            {
                // A null row, a null email and an email that is only whitespace are all treated as
                // missing.
                if(string.IsNullOrEmpty(emailsData[i]?.Email?.Trim()))
                {
                    emailsData[i].CellView?.ShowWarning("Please, add the email to proceed");
                    _checkPassed = false;
                    continue;
                }

                emailsData[i].Email = emailsData[i].Email.Trim().ToLowerInvariant();
                if (!EmailUtility.IsEmailValid(emailsData[i].Email))
                {
                    emailsData[i].CellView?.ShowWarning("Email is invalid");
                    _checkPassed = false;
                    continue;
                }


                // Compares against the admin's own email from AuthManager.
                if (emailsData[i].Email.Equals(_sm.AuthManager.User.Email))
                {
                    emailsData[i].CellView?.ShowWarning("Admins can’t invite themselves to be salespeople");
                    _checkPassed = false;
                    continue;
                }

                //Checking if the email is already in the company then reject its invitation
                User user = new User();
                // The loop variable is copied because the callbacks run later; by then i would
                // already have moved past this row.
                int index = i;
                user.GetAllWithTask<User>(

                    (users) =>
                    {
                        // Any salesperson already in this company with this email rejects the row.
                        if(users?.Count > 0)
                        {
                            emailsData[index].CellView?.ShowWarning("Email is part of your company");
                            _checkPassed = false;
                            return;
                        }

                        // Only rows that pass every local check and the company lookup reach
                        // validEmails.
                        validEmails.Add(emailsData[index]);
                    },

                    (error) =>
                    {
                        // A failed lookup flags its row and fails the batch too.
                        emailsData[index].CellView?.ShowWarning(error);
                        _checkPassed = false;
                    },

                    new Dictionary<string, string>
                    {
                        {"UserType", User.UserTypes.Salesperson.ToString() }
                        ,{"CompanyId", _sm.AuthManager.User.CompanyId }
                        ,{"Email", emailsData[index].Email}
                    }

                ).AddToList();
            }

            // Once the queued lookups finish, OnCheckFinish runs as a coroutine on the state
            // machine with the rows that survived.
            UniTaskUtility.WaitAllInSequence(_sm, () => _sm.StartCoroutine(OnCheckFinish(validEmails))).Forget();
        }

        IEnumerator OnCheckFinish(List<Data> emailsData)
        {
            // Waits one frame before reading the results.
            yield return null;
            // The batch stops if any row failed, or if no row survived. Rows that failed keep
            // their warnings so the user can correct them.
            if (!_checkPassed || emailsData == null || emailsData.Count < 1)
            {
                AppManager.SetLoadingScreen(false);
                yield break;
            }

            //Send all invitations
            SendAllInvitations(emailsData);
        }

        void SendAllInvitations(List<Data> emailsData)
        {
            AppManager.SetLoadingScreen(true);

            emailsData.ForEach(
                (data) =>
                {
                    // A new invitation is built for each email, as a salesperson with the regular
                    // role. Only the row's data is captured by the callbacks.
                    _currentInvitation = new Invitation(
                        _sm.AuthManager.User.Id,
                        _sm.AuthManager.User.CompanyId,
                        data.Email,
                        null,
                        null,
                        null,
                        User.UserTypes.Salesperson,
                        User.UserRoles.Regular
                    );

                    // A failed write flags its row, and the success popup is then not shown.
                    _currentInvitation.AddOrUpdateDbWithTask(()=> 
                    {
                        //success
                    },
                    
                    (error) =>
                    {
                        data.CellView?.ShowWarning(error);
                        _checkPassed = false;
                    }
                    
                    ).AddToList();
                }
            );

            // Runs SendAllInvitationsCompleted after every queued invitation write.
            UniTaskUtility.WaitAllInSequence(_sm, SendAllInvitationsCompleted).Forget();
        }

        void SendAllInvitationsCompleted()
        {
            // If any write failed, the state stays open with the failing rows flagged.
            if (!_checkPassed)
            {
                return;
            }

            _sm.Popup_SuccessMessagePopup.Display("Invitations have been sent");

            if(_nextState != null)
            {
                // The next state given on entry takes priority over going back.
                _sm.ChangeState(_nextState);
                return;
            }

            _sm.Back();
        }
    }
}
