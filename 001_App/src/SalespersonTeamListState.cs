/*
 * Lists the salesperson users of the signed-in user's company. Enter shows the team canvas, wires
 * the back, add and invitations buttons, and fetches users whose CompanyId matches the user's
 * company and whose UserType is Salesperson. On success, Display fills the scroller, toggles the
 * empty label and shows the two admin-only buttons. On failure the state machine goes back.
 */
using System.Collections.Generic;
using App;
using UnityEngine;
using UnityEngine.Events;

public class SalespersonTeamListState : SalespersonMainState
{
    private AppStateMachine _sm;
    /// <summary>
    /// Replaced by the fetch result, which may be null; Display and Clear both handle null.
    /// </summary>
    List<User> _team = new List<User>();

    public SalespersonTeamListState(AppStateMachine stateMachine) : base("SalespersonTeamListState", stateMachine) 
    {
        _sm = stateMachine;
    }

    public override void Enter()
    {
        base.Enter();
        AppManager.SetLoadingScreen(true);
        _sm.SalespersonViewsTeamList_Canvas.enabled = true;
        _sm.SalespersonViewsMain_Canvas_TeamSelected.enabled = true;

        _sm.SalespersonViewsTeamList_Button_Back.onClick.AddListener(OnBackButtonClicked);
        _sm.SalespersonViewsTeamList_Button_AddTeamMember.onClick.AddListener(OnButtonAddTeamMemberClicked);
        _sm.SalespersonViewsTeamList_Button_Invitations.onClick.AddListener(OnButtonInvitationsClicked);

        User user = new User();
        _sm.StartCoroutine(user.GetAllWithTask<User>((List<User> users) =>
        {
            _team = users;
            Display();
            AppManager.SetLoadingScreen(false);
        },
        (string error) =>
        {
            _sm.Back();
        },
        new Dictionary<string, string>() { { "CompanyId", _sm.AuthManager.User.CompanyId }, { "UserType", System.Enum.GetName(typeof(User.UserTypes), User.UserTypes.Salesperson) } }
        ));
    }

    public override void UpdateLogic()
    {
        base.UpdateLogic();
    }

    public override void Exit()
    {
        base.Exit();
        _sm.SalespersonViewsTeamList_Canvas.enabled = false;
        _sm.SalespersonViewsMain_Canvas_TeamSelected.enabled = false;
        // Hidden on exit so they stay hidden on the next Enter until Display decides from the
        // user's role.
        _sm.SalespersonViewsTeamList_Button_AddTeamMember.gameObject.SetActive(false);
        _sm.SalespersonViewsTeamList_Button_Invitations.gameObject.SetActive(false);

        _sm.SalespersonViewsTeamList_Button_AddTeamMember.onClick.RemoveListener(OnButtonAddTeamMemberClicked);
        _sm.SalespersonViewsTeamList_Button_Invitations.onClick.RemoveListener(OnButtonInvitationsClicked);
        _sm.SalespersonViewsTeamList_Button_Back.onClick.RemoveListener(OnBackButtonClicked);
    }

    public override bool Validate()
    {
        return true;
    }

    public override void Display()
    {
        base.Display();
        _sm.TeamListScroller_Scroller_Controller.SetList(_team);
        // Shown when the list is null or empty.
        _sm.SalespersonViewsTeamList_GameObject_NoMembersLabel.gameObject.SetActive(_team == null || _team.Count == 0);

        // Only admins see the add-member and invitations buttons.
        _sm.SalespersonViewsTeamList_Button_AddTeamMember.gameObject.SetActive(_sm.AuthManager.User.UserRole == User.UserRoles.Admin);
        _sm.SalespersonViewsTeamList_Button_Invitations.gameObject.SetActive(_sm.AuthManager.User.UserRole == User.UserRoles.Admin);
    }

    public override void Clear()
    {
        base.Clear();
        _team?.Clear();
    }

    private void OnBackButtonClicked()
    {
        _sm.Back();
    }

    private void OnButtonAddTeamMemberClicked()
    {
        _sm.ChangeState(_sm.sendInvitesEmailListState);
    }

    private void OnButtonInvitationsClicked()
    {
        // Passes the user's id and the Salesperson user type as state parameters.
        _sm.ChangeState(_sm.salespersonInvitationsState, _sm.AuthManager.User.Id, User.UserTypes.Salesperson);
    }
}
