/*
 * Summary screen showing counts for the team and its projects. Enter zeroes both counters, wires
 * the project and team-list buttons, and queues two fetches through UniTaskUtility that are
 * awaited together. Each success callback sets one counter. The loading screen lifts once the
 * parallel wait completes. If either fetch fails, coroutines are stopped and the state machine
 * goes back.
 */
using System.Collections.Generic;
using System.Linq;
using App;
using Cysharp.Threading.Tasks;
using Aldalix;

public class SalespersonTeamState : SalespersonMainState
{
    AppStateMachine _sm;

    public SalespersonTeamState(AppStateMachine stateMachine) : base("SalespersonTeamState", stateMachine) 
    { 
        _sm = stateMachine;
    }

    public override void Enter()
    {
        base.Enter();
        AppManager.SetLoadingScreen(true);
       
        _sm.SalespersonViewsTeam_TeamCounter.text = "0";
        _sm.SalespersonViewsTeam_ProjectCounter.text = "0";

        _sm.SalespersonViewsTeam_Canvas.enabled = true;
        _sm.SalespersonViewsMain_Canvas_TeamSelected.enabled = true;

        _sm.SalespersonViewsTeam_ProjectButton.onClick.AddListener(OnProjectButtonClicked);
        _sm.SalespersonViewsTeam_TeamListButton.onClick.AddListener(OnTeamListButtonClicked);

        GetAllRequiredData();
    }

    public override void Exit()
    {
        // Runs before base.Exit, so the run tied to the state machine is stopped ahead of the rest
        // of the teardown.
        UniTaskUtility.StopRun(_sm);
        base.Exit();
        _sm.SalespersonViewsTeam_Canvas.enabled = false;
        _sm.SalespersonViewsMain_Canvas_TeamSelected.enabled = false;

        _sm.SalespersonViewsTeam_ProjectButton.onClick.RemoveListener(OnProjectButtonClicked);
        _sm.SalespersonViewsTeam_TeamListButton.onClick.RemoveListener(OnTeamListButtonClicked);
    }

    public override bool Validate()
    {
        return true;
    }

    private void OnProjectButtonClicked()
    {
        _sm.ChangeState(_sm.salespersonProjectsState);
    }

    private void OnTeamListButtonClicked()
    {
        _sm.ChangeState(_sm.salespersonTeamListState);
    }

    private void GetAllRequiredData()
    {
        //Team
        User teamUser = new User();
        // Queued with AddToList and awaited together by WaitAllInParallel at the end of this
        // method; both fetches must be added before that call.
        UniTaskUtility.AddToList(teamUser.GetAllWithTask<User>(OnGotMembersSuccess, OnGotFailure, new Dictionary<string, string>()
        { 
            { "UserType", System.Enum.GetName(typeof(User.UserTypes), User.UserTypes.Salesperson) },
            { "CompanyId", _sm.AuthManager.User.CompanyId }
        }));


        //Project
        Project project = new Project();
        UniTaskUtility.AddToList(project.GetAllWithTask<Project>(OnGetAllProjectsSuccess, OnGotFailure, new Dictionary<string, string>()
        {
            { "CompanyId", _sm.AuthManager.User.CompanyId },
        }));



        // Forget discards the returned UniTask; completion is reported only through
        // OnGotAllDataSuccess.
        UniTaskUtility.WaitAllInParallel(_sm, OnGotAllDataSuccess).Forget();
    }

    private void OnGotMembersSuccess(List<User> users)
    {
        // A null result counts as zero members.
        _sm.SalespersonViewsTeam_TeamCounter.text = users == null ? "0" : users.Count.ToString();
    }

    private void OnGetAllProjectsSuccess(List<Project> projects)
    {
        // Counts only company projects whose Contributors include the user's id. Example: 5
        // projects with the user in 2 of them shows 2.
        _sm.SalespersonViewsTeam_ProjectCounter.text = projects == null ? "0" : projects.Where(p => p.Contributors.Contains(_sm.AuthManager.User.Id)).ToList().Count.ToString();
    }

    private void OnGotAllDataSuccess()
    {
        AppManager.SetLoadingScreen(false);
    }

    private void OnGotFailure(string error)
    {           
        // Shared by both fetches: either failure stops every coroutine on the state machine and
        // returns to the previous state.
        _sm.StopAllCoroutines();
        _sm.Back();
    }
}
