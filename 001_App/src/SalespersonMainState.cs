/*
 * Shared base for the salesperson screens. Enter shows the main canvas, wires the bottom
 * navigation buttons (each switches the state machine to a sibling screen) and starts the
 * unread-message listener that feeds the badge. Exit undoes all three. Subclasses call base.Enter
 * and base.Exit, so every one of them carries the navigation bar.
 */
using App;
using UnityEngine;
using UnityEngine.Events;
using TMPro;

public class SalespersonMainState : Aldalix.FiniteStateMachine.State
{
    private AppStateMachine _sm;

    public SalespersonMainState(string name, AppStateMachine stateMachine) :
        base(name, stateMachine)
    {
        _sm = stateMachine;
    }

    public override void Enter()
    {
        base.Enter();
        _sm.SalespersonViewsMain_Canvas.enabled = true;

        _sm.SalespersonViewsMain_Button_Home.onClick.AddListener(OnButtonHomeClicked);
        _sm.SalespersonViewsMain_Button_Projects.onClick.AddListener(OnButtonProjectsClicked);
        _sm.SalespersonViewsMain_Button_Clients.onClick.AddListener(OnButtonClientsClicked);
        _sm.SalespersonViewsMain_Button_Chat.onClick.AddListener(OnButtonChatClicked);
        _sm.SalespersonViewsMain_Button_Team.onClick.AddListener(OnButtonTeamClicked);

        // Started on every Enter and stopped on every Exit, so moving between two salesperson
        // screens restarts it.
        MessageListener.Instance.StartListenMessageChanges(UpdateMessageCounter);
    }

    public override void Exit()
    {
        base.Exit();
        _sm.SalespersonViewsMain_Canvas.enabled = false;


        _sm.SalespersonViewsMain_Button_Home.onClick.RemoveListener(OnButtonHomeClicked);
        _sm.SalespersonViewsMain_Button_Projects.onClick.RemoveListener(OnButtonProjectsClicked);
        _sm.SalespersonViewsMain_Button_Clients.onClick.RemoveListener(OnButtonClientsClicked);
        _sm.SalespersonViewsMain_Button_Chat.onClick.RemoveListener(OnButtonChatClicked);
        _sm.SalespersonViewsMain_Button_Team.onClick.RemoveListener(OnButtonTeamClicked);

        MessageListener.Instance.StopListenMessageChanges();
    }

    private void OnButtonHomeClicked()
    {
        _sm.ChangeState(_sm.salespersonHomeState);
    }

    private void OnButtonProjectsClicked()
    {
        _sm.ChangeState(_sm.salespersonProjectsState);
    }

    private void OnButtonChatClicked()
    {
        _sm.ChangeState(_sm.salespersonChatListState);
    }

    private void OnButtonClientsClicked()
    {
        _sm.ChangeState(_sm.salespersonClientsState);
    }

    private void OnButtonTeamClicked()
    {
        _sm.ChangeState(_sm.salespersonTeamListState);
    }

    private void UpdateMessageCounter(int count)
    {
        // The counter's parent object is hidden when the count is zero or less.
        _sm.SalespersonViewsMain_Label_MessagesCounter.transform.parent.gameObject.SetActive(count > 0);
        // Counts above 99 are capped in the text: 150 shows "+99", while 99 shows "99".
        string msg = count > 99 ? "+99" : count.ToString();
        _sm.SalespersonViewsMain_Label_MessagesCounter.text = msg;
    }
}
