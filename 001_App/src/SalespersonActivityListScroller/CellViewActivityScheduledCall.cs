/*
 * Scheduled-call row. After the base class loads the customer, it subscribes to live updates of
 * the activity's call, and each update stores the latest call and redraws the row. Join passes an
 * online check and a camera and microphone permission check before switching the app state to the
 * call. Reschedule hands the call to the scheduling state. Cancel asks for confirmation, deletes
 * the call and then the activity, and reports this cell to the handler from SetData. The call
 * subscription is replaced on each rebind and stopped in OnDisable.
 */
using System;
using App;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SalespersonActivityListScroller
{
    /// <summary>
    /// Scheduled-call row with two panels. "Coming up" has a countdown plus cancel and reschedule;
    /// "ready to join" is used once call.CanBegin is true for the current user.
    /// </summary>
    public class CellViewActivityScheduledCall : CellViewActivity
    {
        public GameObject PanelComingUp;
        public GameObject PanelReadyToJoin;

        /// <summary>
        /// Labels for the coming-up panel; the fields ending in 2 are the matching labels on the
        /// ready-to-join panel.
        /// </summary>
        public TMP_Text CustomerNameLabel;
        public TMP_Text DateTimeLabel;

        public TMP_Text CustomerNameLabel2;
        public TMP_Text DateTimeLabel2;

        public TMP_Text TimeLeftLabel;

        public Button JoinCallButton;
        public Button CancelCallButton;
        public Button RescheduleCallButton;
        public Countdown Countdown;

        Action<CellViewActivity> OnCallDeleted;
        /// <summary>
        /// Latest call snapshot from the listener; it is null until the first update arrives or
        /// after Clear, and each action checks it through IsCallValid.
        /// </summary>
        private Call call;
        /// <summary>
        /// Owns the live subscription, kept apart from call so it can be stopped even while call is
        /// null.
        /// </summary>
        private Call callListener;

        private void OnEnable()
        {
            CancelCallButton.onClick.AddListener(OnCancelCallButtonClick);
            RescheduleCallButton.onClick.AddListener(OnReScheduleCallButtonClick);
            JoinCallButton.onClick.AddListener(OnJoinCallButtonClick);

            Countdown.ReachedTargetDateTime.AddListener(CountdownReachedTargetDateTime);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            CancelCallButton.onClick.RemoveListener(OnCancelCallButtonClick);
            RescheduleCallButton.onClick.RemoveListener(OnReScheduleCallButtonClick);
            JoinCallButton.onClick.RemoveListener(OnJoinCallButtonClick);

            // Ends the live call subscription so updates stop redrawing a disabled row.
            callListener?.StopListening();
 
            Countdown.ReachedTargetDateTime.RemoveListener(CountdownReachedTargetDateTime);
        }

        public void SetData(Data data, Action<CellViewActivity> onCallDeleted)
        {
            SetData(data);
            this.data = data;
            OnCallDeleted = onCallDeleted;
        }

        protected override void OnGetCustomerSuccess(User customer)
        {
            base.OnGetCustomerSuccess(customer);

            // An activity without a CallId leaves the row on the loading panel, since DataLoaded
            // is reached only through the call listener.
            if (!string.IsNullOrEmpty(data.activity.CallId))
            {
                GetActivityCall();
                return;
            }
        }

        void GetActivityCall()
        {
            // A recycled cell may still hold the previous row's subscription; stopping it first
            // keeps the old call's updates from redrawing this row.
            callListener?.StopListening();
            callListener = new Call(data.activity.CallId);
            callListener.GetAndListenForUpdates<Call>((Call call) =>
            {
                this.call = call;
                Display();
                DataLoaded();
            },
            (string error) =>
            {
                // Any error from fetching or listening is shown to the user as a cancelled call.
                DataLoadedError("Call cancelled");
            });
        }

        /// <summary>
        /// The panel is chosen from CanBegin at the time of this call. The countdown's target event
        /// calls Display again, which switches to ready-to-join.
        /// </summary>
        void Display()
        {
            if(!IsCallValid())
            {
                return;
            }

            if (call.CanBegin(_sm.AuthManager.User))
            {
                PanelComingUp.SetActive(false);
                PanelReadyToJoin.SetActive(true);

                // On the join panel, a completed activity or an expired call strikes through the
                // labels and disables joining.
                if (data.activity.IsCompleted || call.HasExpired(_sm.AuthManager.User))
                {
                    CustomerNameLabel2.text = GetStrikethrough(customer.FullName);
                    DateTimeLabel2.text = GetStrikethrough(call.GetScheduledDateTimeFormatted(_sm.AuthManager.User));
                    JoinCallButton.interactable = false;
                }
                else
                {
                    CustomerNameLabel2.text = customer.FullName;
                    DateTimeLabel2.text = call.GetScheduledDateTimeFormatted(_sm.AuthManager.User);
                    JoinCallButton.interactable = true;
                }
            }
            else
            {
                // The countdown targets CanBeginDateTime in the user's local time; reaching it
                // calls CountdownReachedTargetDateTime, which redraws the row.
                Countdown.ShowAndUpdateCountdown(DateTimeUtility.ToLocalTime(call.CanBeginDateTime, _sm.AuthManager.User));

                PanelComingUp.SetActive(true);
                PanelReadyToJoin.SetActive(false);

                if (data.activity.IsCompleted)
                {
                    // A completed activity locks cancel and reschedule and replaces the time-left
                    // text with "Call completed".
                    RescheduleCallButton.interactable = false;
                    CancelCallButton.interactable = false;

                    CustomerNameLabel.text = GetStrikethrough(customer.FullName);
                    DateTimeLabel.text = GetStrikethrough(call.GetScheduledDateTimeFormatted(_sm.AuthManager.User));
                    TimeLeftLabel.text = "Call completed";
                }
                else
                {
                    RescheduleCallButton.interactable = true;
                    CancelCallButton.interactable = true;

                    CustomerNameLabel.text = customer.FullName;
                    DateTimeLabel.text = call.GetScheduledDateTimeFormatted(_sm.AuthManager.User);
                    TimeLeftLabel.text = "";
                }
            }
        }

        /// <summary>
        /// The controller calls this when the row is no longer visible, so actions on a hidden row
        /// find no call and stop at IsCallValid.
        /// </summary>
        public void Clear()
        {
            call = null;
        }

        public void CountdownReachedTargetDateTime()
        {
            Display();
        }

        void OnJoinCallButtonClick()
        {
            // The permission check runs only when the app is online; JoinCall is its success
            // callback and OnPermissionsFailed its failure callback.
            _sm.AppManager.ExecuteIfOnline(() =>
            {
                _sm.PermissionManager.CheckCallPermissions(JoinCall, OnPermissionsFailed);
            });
        }

        void JoinCall()
        {
            if (!IsCallValid())
            {
                return;
            }

            // Joining is refused, with a popup, when another call is already active or the iOS
            // screen is being captured.
            if (CallState.isOnCall)
            {
                string error = "Could not join to call. You are already on a call";
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                Debug.LogError(error);
                return;
            }
            if(IOSBroadcastBridge.CheckIfScreenIsCaptured())
            {
                _sm.GotIt_Popup.Open("Broadcasting detected. Can't execute action while broadcasting. Please stop it using iOS Control Center");
                return;                
            }

            // The call state receives the call Id, not the Call object.
            _sm.ChangeState(_sm.salespersonCallState, call.Id, true);
        }

        void OnPermissionsFailed()
        {
            _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(false, false, "Cancel", "Settings", "To join the video call, AxioAR needs access to your camera and microphone.\n\nPlease enable these permissions in your device settings to continue.", () => { }, OpenSettingsClicked);
        }

        void OpenSettingsClicked()
        {

        }

        void OnReScheduleCallButtonClick()
        {
            if (!IsCallValid())
            {
                return;
            }

            // The schedule state receives the whole Call object plus the customer Id.
            _sm.ChangeState(_sm.salespersonScheduleState, call, data.activity.CustomerId);
        }

        void OnCancelCallButtonClick()
        {
            if (!IsCallValid())
            {
                return;
            }

            // The popup shows the signed-in user's full name and passes the activity's scheduled
            // time as both the start and the end; only the confirm callback is supplied.
            _sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Display(false, false,
                "Cancel call", "Don't do it", "Are you sure that you want to cancel this call?",
                _sm.AuthManager.User.FirstName + " " + _sm.AuthManager.User.LastName ,
                data.activity.ScheduledDateTime, data.activity.ScheduledDateTime, _sm.AuthManager.User,
                OnButtonConfirmCancelCallClicked, null, true);
        }

        void OnButtonConfirmCancelCallClicked()
        {

            // Checked again because the row may have been hidden and cleared while the popup was
            // open.
            if (!IsCallValid())
            {
                return;
            }

            // The call is deleted first and the activity second; no failure callbacks are passed,
            // so OnCancelCallSuccess runs only after both deletes succeed.
            call.DeleteFromDb(OnCallDeletedSuccess);
        }

        void OnCallDeletedSuccess()
        {
            data.activity.DeleteFromDb(OnCancelCallSuccess);
        }

        void OnCancelCallSuccess()
        {
            // Hides the app loading screen, shows a success message and hands this cell to the
            // controller's handler, which must have been set through SetData.
            AppManager.SetLoadingScreen(false);
            _sm.Popup_SuccessMessagePopup.Display("Successfully cancelled call", 3f);
            OnCallDeleted.Invoke(this);
        }

        /// <summary>
        /// When no call snapshot is held, logs an error and shows a popup naming the activity's
        /// CallId.
        /// </summary>
        bool IsCallValid()
        {
            if (call == null)
            {
                string error = "Could not find the call with id:" + data.activity.CallId;
                Debug.LogError(error);
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                return false;
            }

            return true;
        }

        public override void WillRecycle()
        {
            base.WillRecycle();
        }
    }
}
