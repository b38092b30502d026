/*
 * Shared base for the customer screens. Enter shows the main menu canvas, wires the Home,
 * Projects, Chat and Files buttons to state changes, and starts a listener that feeds the
 * unread-message badge. Exit undoes each of those steps. Derived states such as the home state
 * call base.Enter and base.Exit, so the menu follows each customer view's lifetime.
 */
using Aldalix.FiniteStateMachine;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public class CustomerMainState : State
    {
        private AppStateMachine _sm;

        public CustomerMainState(string name, AppStateMachine stateMachine) : base(name, stateMachine)
        {
			_sm = stateMachine;
        }

		public override void Enter()
		{
			base.Enter();

			_sm.CustomerViewsMain_Canvas.enabled = true;

			_sm.CustomerViewsMain_Button_Home.onClick.AddListener(OnButtonHomeClicked);
			_sm.CustomerViewsMain_Button_Projects.onClick.AddListener(OnButtonProjectsClicked);
			_sm.CustomerViewsMain_Button_Chat.onClick.AddListener(OnButtonChatClicked);
			_sm.CustomerViewsMain_Button_Files.onClick.AddListener(OnButtonFilesClicked);

			// Exit stops this listener, so Enter and Exit must run in pairs.
			MessageListener.Instance.StartListenMessageChanges(UpdateMessageCounter);
		}

		public override void Exit()
		{
			base.Exit();

			_sm.CustomerViewsMain_Canvas.enabled = false;
			
			// Each removal must name the same method added in Enter, or handlers pile up on
			// re-entry and one click fires several state changes.
			_sm.CustomerViewsMain_Button_Home.onClick.RemoveListener(OnButtonHomeClicked);
			_sm.CustomerViewsMain_Button_Projects.onClick.RemoveListener(OnButtonProjectsClicked);
			_sm.CustomerViewsMain_Button_Chat.onClick.RemoveListener(OnButtonChatClicked);
			_sm.CustomerViewsMain_Button_Files.onClick.RemoveListener(OnButtonFilesClicked);

			MessageListener.Instance.StopListenMessageChanges();
		}

		void OnButtonHomeClicked()
		{
			_sm.ChangeState(_sm.customerHomeState);
		}

		void OnButtonProjectsClicked()
		{
			_sm.ChangeState(_sm.customerProjectsState);
		}

		void OnButtonChatClicked()
		{
			_sm.ChangeState(_sm.customerChatListState);
		}

		void OnButtonFilesClicked()
		{
			_sm.ChangeState(_sm.customerFilesState);
		}

		void UpdateMessageCounter(int count)
		{
			// Hides the label's parent when count is zero or below, so the badge background
			// disappears with the text.
			_sm.CustomerViewsMain_Label_MessagesCounter.transform.parent.gameObject.SetActive(count > 0);
			// Caps the shown text: a count of 150 shows "+99", while 99 shows "99".
			var countString = count > 99 ? "+99" : count.ToString();
			_sm.CustomerViewsMain_Label_MessagesCounter.text = countString;
		}
	}
}
