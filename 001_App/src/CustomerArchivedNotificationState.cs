/*
 * Shows the archived-account notification screen with a contact email. Admins see a fixed support
 * address; other users see their associated user's email, fetched on entry, or an empty line if
 * there is none or the fetch fails. Entry wires the back button and canvas, and Exit undoes both.
 */
using TMPro;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Networking;

using App;

using Aldalix;


using Newtonsoft.Json;

public class CustomerArchivedNotificationState : Aldalix.FiniteStateMachine.State
{
	#region Fields
	private AppStateMachine _sm;
	/// <summary>
	/// Set to null when there is no associated user or the fetch fails, which Display turns into an
	/// empty email.
	/// </summary>
	private User _associatedUser = new User();
	#endregion


	#region Constructors
	public CustomerArchivedNotificationState(AppStateMachine stateMachine) : base(nameof(CustomerArchivedNotificationState), stateMachine)
	{
		_sm = stateMachine;
	}
	#endregion


	#region General State
	public override void Enter()
	{
		base.Enter();

		_sm.customerArchivedNotification_Button_Back.onClick.AddListener(OnButtonBackClicked);

		_sm.customerArchivedNotification_Canvas.enabled = true;


		// With no associated id there is nothing to fetch, so Display runs immediately.
		if(string.IsNullOrEmpty(_sm.AuthManager.User.AssociatedUserId))
		{
			_associatedUser = null;
			Display();
		}
		else
		{
			User userToFetch = new User(_sm.AuthManager.User.AssociatedUserId);
			// Fetch the user from the Database.
			_sm.StartCoroutine(userToFetch.GetWithTask<User>((User user) =>
			{
				// A null user shows an error but still reaches Display, which leaves the email
				// empty.
				if (user == null)
				{
					string error = "Could not find salesperson";
					_sm.Popup_ErrorMessagePopup.Display(error, 3);
					Debug.Log(error);
				}
				_associatedUser = user;
				Display();
			}, 
			(string error) =>
			{
				// On a fetch error the error is shown and the email line is empty.
				_sm.Popup_ErrorMessagePopup.Display(error, 3);
				_associatedUser = null;
				Display();
			}));
		}
	}

	public override void UpdateLogic()
    {
        base.UpdateLogic();
	}

	public override void Exit()
	{
		base.Exit();
		_sm.customerArchivedNotification_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
		_sm.customerArchivedNotification_Canvas.enabled = false;
    }

	public override bool Validate()
	{
		return true;
	}

	public override void Display()
	{
		base.Display();

		// Update the loading screen.
		AppManager.SetLoadingScreen(false);

		// The admin role takes precedence over any fetched user.
		_sm.customerArchivedNotification_Email_Text.text = _sm.AuthManager.User.UserRole == User.UserRoles.Admin ? "support@helpdesk.example" : (_associatedUser != null ? _associatedUser.Email : "");
	}

	public override void Clear()
	{
		base.Clear();

	}

	#endregion

	#region UI Callback
	private void OnButtonBackClicked()
	{
		_sm.Back();
	}
	#endregion

}
