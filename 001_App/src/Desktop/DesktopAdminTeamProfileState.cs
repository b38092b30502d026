/*
 * Shows one teammate's profile, loaded by the id passed in as the first state parameter, and lets
 * the viewer chat, call in the app, send an email or, as an admin, archive or restore the profile.
 * Enter adds the button listeners that Exit removes, then fetches the user in a coroutine; Display
 * fills the labels and enables buttons from both that user and the signed-in user. An in-app call
 * writes a call request record, shows a cancel popup and listens to the record until it is
 * accepted, dismissed or fails. Archive and restore flip the local flag before the remote call
 * returns and flip it back on failure.
 */
using System;
using App;
using UnityEngine;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminTeamProfileState : State
    {
        /// <summary>
        /// Typed reference to the owning state machine, which holds every canvas, button and popup
        /// this state drives.
        /// </summary>
        private DesktopStateMachine _sm;
        public User salesperson;

        /// <summary>
        /// Set in Enter from parameters[0]; used both for the fetch and for the archive and restore
        /// calls.
        /// </summary>
        private string salespersonId;
        /// <summary>
        /// The outgoing call request being waited on, if any. StartCall replaces it and
        /// CancelCallViaAppRequest clears it, so at most one is listened to at a time.
        /// </summary>
        private CallRequest callRequest;

        private bool showBackButton;

        public DesktopAdminTeamProfileState(DesktopStateMachine stateMachine) : base("DesktopAdminTeamProfileState", stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();

            AppManager.SetLoadingScreen(true);
            _sm.SideMenu.ShowMenu(true);

            // Validate has already required parameters[0] to be a non-null string.
            this.salespersonId = this.parameters[0].ToString();
            // An optional second parameter controls the back button. For example, ("id", false)
            // hides it, while ("id") alone shows it.
            this.showBackButton = (this.parameters.Length >= 2) ? (bool)this.parameters[1] : true;
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Canvas.enabled = true;
            // Listeners are added on every Enter and each one is removed in Exit. The two lists
            // must stay matched, or a handler would run once per earlier visit.
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Back.onClick.AddListener(OnButtonBackClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_GoToChat.onClick.AddListener(OnButtonGoToChatClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_CallViaApp.onClick.AddListener(OnButtonCallViaAppClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Email.onClick.AddListener(OnButtonSendEmailClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Archive.onClick.AddListener(OnButtonArchiveClick);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Restore.onClick.AddListener(OnButtonRestoreClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Back.gameObject.SetActive(this.showBackButton);

            // The loading screen turned on above stays up until one of the two callbacks below
            // hides it.
            User user = new(salespersonId);
            this._sm.StartCoroutine(user.GetWithTask<User>((user) =>
            {
                // A missing user shows an error and navigates back.
                if (user == null)
                {
                    string error = "Could not find salesperson";
                    Debug.LogError(error);
                    _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                    _sm.Back();
                }

                this.salesperson = user;
                this.Display();
                AppManager.SetLoadingScreen(false);
            }, (error) =>
            {
                // On a fetch error, the loading screen is hidden and navigation goes back without
                // a message.
                AppManager.SetLoadingScreen(false);
                this._sm.Back();
            }));
        }

        public override void Exit()
        {
            base.Exit();

            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Canvas.enabled = false;
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_GoToChat.onClick.RemoveListener(OnButtonGoToChatClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_CallViaApp.onClick.RemoveListener(OnButtonCallViaAppClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Email.onClick.RemoveListener(OnButtonSendEmailClicked);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Archive.onClick.RemoveListener(OnButtonArchiveClick);
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Restore.onClick.RemoveListener(OnButtonRestoreClicked);
        }

        public override bool Validate()
        {
            if (this.parameters.Length == 0 || this.parameters[0] == null || this.parameters[0].GetType() != typeof(string)) return false;

            return true;
        }

        public override void Display()
        {
            base.Display();

            // Each label falls back to an empty string when no user is loaded, so Display can run
            // before the fetch finishes.
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonName.text = this.salesperson != null ? this.salesperson.FullNameOrEmail : "";
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonEmail.text = this.salesperson != null ? this.salesperson.Email : "";
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonPhoneNumber.text = this.salesperson != null && this.salesperson.PhoneNumber != null ? this.salesperson.PhoneNumber.ToString() : "";
            // Shows the enum member's name for the role, for example "Admin".
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Text_UserType.text = this.salesperson != null ? Enum.GetName(typeof(User.UserRoles), this.salesperson.UserRole) : "";

            // Chat and call are disabled on the viewer's own profile and on archived profiles.
            // With no user loaded, the id is compared with null.
            var isDisabled = _sm.AuthManager.User.Id.Equals(salesperson?.Id) || salesperson != null && salesperson.IsArchived;
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_GoToChat.interactable = !isDisabled;
            _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_CallViaApp.interactable = !isDisabled;

            // Archive and restore are offered only to an admin viewing someone else; the early
            // return leaves both hidden.
            if (_sm.AuthManager.User.UserRole != User.UserRoles.Admin || _sm.AuthManager.User.Id.Equals(salesperson?.Id))
            {
                _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Archive.gameObject.SetActive(false);
                _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Restore.gameObject.SetActive(false);
                return;
            }

            // Exactly one of archive or restore is shown, matching the current IsArchived flag.
            if (salesperson != null) _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Archive.gameObject.SetActive(!salesperson.IsArchived);
            if (salesperson != null) _sm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Restore.gameObject.SetActive(salesperson.IsArchived);
        }

        public override void Clear()
        {
            base.Clear();

            this.salesperson = null;
        }

        private void OnButtonBackClicked()
        {
            this._sm.Back();
        }

        private void OnButtonSendEmailClicked()
        {
            // Needs a loaded user with a non-empty email; otherwise it shows an error popup and no
            // mail link is opened.
            if (this.salesperson == null || string.IsNullOrEmpty(this.salesperson.Email))
            {
                string error = "Could not send email. Could not find email.";
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                Debug.LogError(error);
                return;
            }

            // A mailto: URL hands the address to the device's default mail handler.
            UrlOpener.Open("mailto:" + this.salesperson.Email);
        }

        private void OnButtonGoToChatClicked()
        {
            // The chat state receives the teammate's id as its parameter.
            this._sm.ChangeState(_sm.salespersonChatState, this.salesperson.Id);
        }

        private void OnButtonCallViaAppClicked()
        {
            // Runs only when online, and StartCall runs only after camera and microphone
            // permissions are granted.
            _sm.AppManager.ExecuteIfOnline(() =>
            {
                _sm.PermissionManager.CheckCallPermissions(StartCall, OnPermissionsFailed);
            });
        }

        private void StartCall()
        {
            // The guards run in order: no user, already on a call, archived teammate, then an
            // active screen capture. The first one that fails stops the call.
            if (this.salesperson == null)
            {
                string error = "Could not call via app. Could not find teammate.";
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                Debug.LogError(error);
                return;
            }

            // A static flag shared with the call state marks a call already in progress.
            if (DesktopCallState.isOnCall)
            {
                string error = "Could not call via app. You are already on a call.";
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                Debug.LogError(error);
                return;
            }

            if (this.salesperson.IsArchived)
            {
                _sm.GotIt_Popup.Open("The account of this user is deactivated. You can't call him");
                return;
            }

            // An iOS screen capture blocks the call unless it is the app's own screen sharing.
            if (IOSBroadcastBridge.CheckIfScreenIsCaptured() && !CallState.isScreensharing)
            {
                _sm.GotIt_Popup.Open("Broadcasting detected. Can't execute action while broadcasting. Please stop it using iOS Control Center.");
                return;
            }

            // An earlier request stops listening before it is replaced, so its listener can no
            // longer close popups or change state.
            if (this.callRequest != null)
            {
                this.callRequest.StopListening();
                this.callRequest = null;
            }

            // The request carries the caller's company, the caller's id, the callee's id and the
            // caller's name.
            this.callRequest = new CallRequest(_sm.AuthManager.User.CompanyId, _sm.AuthManager.User.Id, this.salesperson.Id, _sm.AuthManager.User.FullName);

            // Once the record is written, the loading screen is hidden and the cancel popup names
            // the callee by full name, or by email when the name is blank.
            this._sm.StartCoroutine(this.callRequest.AddOrUpdateDbWithTask(() =>
            {
                AppManager.SetLoadingScreen(false);
                _sm.SalespersonViewsClients_ConfirmationPopup_CallRequest.Display(false, false, "Cancel call", string.IsNullOrWhiteSpace(this.salesperson.FullName) ? this.salesperson.Email : this.salesperson.FullName, OnButtonCancelCallViaAppClicked);

                // Every update of the record is checked. Accepted closes the popup, removes the
                // request and enters the call state with the request id. Dismissed closes the
                // popup, removes the request and shows a message.
                this.callRequest.GetAndListenForUpdates<CallRequest>((callRequest) =>
                {
                    if (callRequest.Accepted)
                    {
                        _sm.SalespersonViewsClients_ConfirmationPopup_CallRequest.Close();
                        // The request is deleted and its field cleared before the state change.
                        CancelCallViaAppRequest();
                        this._sm.ChangeState(_sm.salespersonCallState, callRequest.Id, true);
                    }

                    if (callRequest.Dismissed)
                    {
                        _sm.SalespersonViewsClients_ConfirmationPopup_CallRequest.Close();
                        CancelCallViaAppRequest();
                        _sm.Popup_ErrorMessagePopup.Display("You call was dismissed by the customer", 3f);
                    }
                }, (error) =>
                {
                    // A listen error closes the popup, cleans up the request and shows the error.
                    _sm.SalespersonViewsClients_ConfirmationPopup_CallRequest.Close();
                    CancelCallViaAppRequest();
                    _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                });

            }, (error) =>
            {
                // A failed write only clears the field; the popup was never shown.
                this.callRequest = null;
            }));
        }

        private void OnButtonCancelCallViaAppClicked()
        {
            CancelCallViaAppRequest();
        }

        /// <summary>
        /// Shared by the cancel button and by the listener outcomes. The null check makes a repeat
        /// call do nothing, and the loading screen is hidden either way.
        /// </summary>
        private void CancelCallViaAppRequest()
        {
            if (this.callRequest != null)
            {
                // The delete coroutine is started, and the field is cleared at once without
                // waiting for the delete to finish.
                this._sm.StartCoroutine(this.callRequest.DeleteFromDbWithTask());
                this.callRequest.StopListening();
                this.callRequest = null;
            }

            AppManager.SetLoadingScreen(false);
        }

        private void OnPermissionsFailed()
        {
            // The permission popup's Cancel action is an empty lambda.
            _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(
                false, false,
                "Cancel", "Settings",
                "To join the video call, MelmeBex needs access to your camera and microphone.\n\n" +
                "Please enable these permissions in your device settings to continue.",
                () => { },
                OpenSettingsClicked
            );
        }

        private void OpenSettingsClicked() { }

        private void OnButtonArchiveClick()
        {
            // ArchiveProfile runs only when the Archive choice is confirmed.
            this._sm.Popup_ConfirmationPopup_Title_ColorsReverted.Display(
                true, false,
                "Cancel", "Archive",
                "Archive profile",
                "Are you sure you want to archive this profile?",
                null,
                ArchiveProfile
            );
        }

        private void OnButtonRestoreClicked()
        {
            _sm.Popup_ConfirmationPopup_Title.Display(
                true, false,
                "Cancel", "Restore",
                "Are you sure you want to restore this profile?",
                null,
                RestoreProfile
            );
        }

        private void ArchiveProfile()
        {
            // The local flag is flipped optimistically, before the call returns, and is put
            // back on failure. Display runs only on success.
            this._sm.FirebaseFunctionsManager.ArchiveUserData(salespersonId, OnUserUpdateSuccessfully, OnUserUpdateFailure);
            salesperson.IsArchived = true;
        }

        private void RestoreProfile()
        {
            // Mirrors ArchiveProfile, with the local flag set to false.
            this._sm.FirebaseFunctionsManager.RestoreUserData(salespersonId, OnUserUpdateSuccessfully, OnUserUpdateFailure);
            salesperson.IsArchived = false;
        }

        private void OnUserUpdateSuccessfully()
        {
            // Display redraws the buttons from the flag that has now been confirmed.
            AppManager.SetLoadingScreen(false);
            Display();
        }

        private void OnUserUpdateFailure(string error)
        {
            // Toggling undoes whichever change was made: an archive set the flag to true, so a
            // failure sets it back to false. Display was not run after the change, so the buttons
            // already match.
            salesperson.IsArchived = !salesperson.IsArchived;
            AppManager.SetLoadingScreen(false);
            _sm.Popup_ErrorMessagePopup.Display($"Couldn't update user status: {error}.", 3f);
        }
    }
}
