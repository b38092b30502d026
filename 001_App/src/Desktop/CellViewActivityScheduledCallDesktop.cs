/*
 * Shows one row for a scheduled call. Once the base SetData supplies the customer, the row
 * subscribes to the call record by its id, and every update redraws it. A call that cannot begin
 * yet gets the "coming up" panel with a countdown and reschedule and cancel buttons. A call that
 * can begin gets the "ready to join" panel with a join button. When the countdown reaches its
 * target, Display runs again and switches panels. Joining passes an online check and a permission
 * check before changing state. Cancelling deletes the call, then the activity, then reports the
 * row to the controller.
 */
using System;
using App;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using EnhancedUI.EnhancedScroller;

namespace Desktop
{
    public class CellViewActivityScheduledCallDesktop : CellViewActivityDesktop
    {
        //UI
        public GameObject PanelComingUp;
        public GameObject PanelReadyToJoin;
        public TMP_Text CustomerNameLabel;
        public TMP_Text DateTimeLabel;

        public TMP_Text CustomerNameLabel2;
        public TMP_Text DateTimeLabel2;

        public TMP_Text TimeLeftLabel;
        public Button JoinCallButton;
        public Button CancelCallButton;
        public Button RescheduleCallButton;

        public Countdown Countdown;
        public RectTransform CountdownRect;

        /// <summary>
        /// Anchored x positions for the countdown: the right one is used when the date label reads
        /// "Today", the left one otherwise.
        /// </summary>
        private int _countDownLeftPos = -524;
        private int _countDownRightPos = -376;

        //Data
        Action<CellViewActivityDesktop> OnCallDeleted;
        /// <summary>
        /// Latest call snapshot from the listener; null until the first update arrives or after
        /// Clear.
        /// </summary>
        private Call call;


        /// <summary>
        /// The object that holds the live subscription. It is stopped before a new one is made and
        /// when the cell is disabled, so a reused cell stops getting updates for its previous call.
        /// </summary>
        private Call callListener;

        void OnEnable()
        {
            CancelCallButton.onClick.AddListener(OnCancelCallButtonClick);
            RescheduleCallButton.onClick.AddListener(OnReScheduleCallButtonClick);
            JoinCallButton.onClick.AddListener(OnJoinCallButtonClick);
            Countdown.ReachedTargetDateTime.AddListener(CountdownReachedTargetDateTime);
        }

        void OnDisable()
        {
            CancelCallButton.onClick.RemoveListener(OnCancelCallButtonClick);
            RescheduleCallButton.onClick.RemoveListener(OnReScheduleCallButtonClick);
            JoinCallButton.onClick.RemoveListener(OnJoinCallButtonClick);

            if (callListener != null)
            {
                callListener.StopListening();
            }
            Countdown.ReachedTargetDateTime.RemoveListener(CountdownReachedTargetDateTime);
        }

        /// <summary>
        /// The date label can change on any update, so the countdown position is checked every
        /// frame.
        /// </summary>
        void Update()
        {
            CheckTimeLeftPosition();
        }

        /// <summary>
        /// The base SetData starts loading the call before onCallDeleted is stored.
        /// </summary>
        public void SetData(DataActivityDesktop data, Action<CellViewActivityDesktop> onCallDeleted)
        {
            SetData(data);

            this.data = data;
            OnCallDeleted = onCallDeleted;
        }

        protected override void OnGetCustomerSuccess(User customer)
        {
            base.OnGetCustomerSuccess(customer);

            // Without a CallId no listener starts, and DataLoaded is not called for this row.
            if (!string.IsNullOrEmpty(data.Activity.CallId))
            {
                GetActivityCall();
            }
        }

        private void GetActivityCall()
        {
            callListener?.StopListening();
            callListener = new Call(data.Activity.CallId);
            // The success callback runs on the first load and on each later update, storing the
            // call and redrawing. Any error shows "Call cancelled" on the error panel, whatever
            // the message.
            callListener.GetAndListenForUpdates<Call>(
                (Call call) =>
                {
                    this.call = call;
                    Display();
                    DataLoaded();

                }
                , (string error) => DataLoadedError("Call cancelled"));
        }

        private void Display()
        {
            // IsCallValid also logs and shows an error popup when the call is null, for example
            // when the countdown fires after Clear.
            if (!IsCallValid())
            {
                return;
            }

            string title = "Call with <b>" + customer.FullName + "</b>";

            // CanBegin decides which panel is shown; expired or completed calls stay visible but
            // cannot be joined.
            if (call.CanBegin(_sm.AuthManager.User)) //In "Ready to join" state
            {
                PanelComingUp.SetActive(false);
                PanelReadyToJoin.SetActive(true);

                // In the ready state a completed or expired call is struck through and cannot be
                // joined.
                if (data.Activity.IsCompleted || call.HasExpired(_sm.AuthManager.User))
                {
                    CustomerNameLabel2.text = GetStrikethrough(title);
                    DateTimeLabel2.text = GetStrikethrough(call.GetScheduledDateTimeFormatted(_sm.AuthManager.User));
                    JoinCallButton.interactable = false;
                }
                else
                {
                    CustomerNameLabel2.text = title;
                    DateTimeLabel2.text = call.GetScheduledDateTimeFormatted(_sm.AuthManager.User);
                    JoinCallButton.interactable = true;
                }
            }
            else //In "Coming up" state
            {
                // The countdown targets CanBeginDateTime in local time. Reaching it calls
                // CountdownReachedTargetDateTime, which redraws, and CanBegin then moves the row
                // to the ready panel.
                Countdown.ShowAndUpdateCountdown(DateTimeUtility.ToLocalTime(call.CanBeginDateTime, _sm.AuthManager.User));

                PanelComingUp.SetActive(true);
                PanelReadyToJoin.SetActive(false);

                // A completed call still in the coming-up window has both buttons disabled and
                // reads "Call completed" instead of a time left.
                if (data.Activity.IsCompleted)
                {
                    RescheduleCallButton.interactable = false;
                    CancelCallButton.interactable = false;
                    CustomerNameLabel.text = GetStrikethrough(title);
                    DateTimeLabel.text = GetStrikethrough(call.GetScheduledDateTimeFormatted(_sm.AuthManager.User));
                    TimeLeftLabel.text = "Call completed";
                }
                else
                {
                    RescheduleCallButton.interactable = true;
                    CancelCallButton.interactable = true;
                    CustomerNameLabel.text = title;
                    DateTimeLabel.text = call.GetScheduledDateTimeFormatted(_sm.AuthManager.User);
                    TimeLeftLabel.text = "";
                }
            }
        }

        /// <summary>
        /// Only the cached snapshot is dropped; the listener keeps running, so a later update sets
        /// the call again.
        /// </summary>
        public void Clear()
        {

            call = null;
        }

        public void CountdownReachedTargetDateTime()
        {
            Display();
        }

        /// <summary>
        /// Does nothing while the coming-up panel is hidden. Otherwise it moves the countdown only
        /// when its x is not already at the target, so most frames return early.
        /// </summary>
        private void CheckTimeLeftPosition()
        {
            if (!PanelComingUp.activeInHierarchy)
            {
                return;
            }

            // Case-insensitive check of the label text, so the layout follows whatever
            // GetScheduledDateTimeFormatted produced.
            bool isDateInToday = DateTimeLabel.text.Contains("Today", StringComparison.InvariantCultureIgnoreCase);

            if (isDateInToday && Mathf.Approximately(CountdownRect.anchoredPosition.x, _countDownRightPos))
            {  return;}
            
            if (!isDateInToday && Mathf.Approximately(CountdownRect.anchoredPosition.x, _countDownLeftPos))
            {  return;}
            
            Vector2 auxVector = CountdownRect.anchoredPosition;
            auxVector.x = isDateInToday ? _countDownRightPos : _countDownLeftPos;
            CountdownRect.anchoredPosition = auxVector;
        }

        private void OnJoinCallButtonClick()
        {
            // Permissions are checked only when online. Success leads to JoinCall, and failure
            // leads to the settings prompt.
            _sm.AppManager.ExecuteIfOnline(() =>
            {
                _sm.PermissionManager.CheckCallPermissions(JoinCall, OnPermissionsFailed);
            }); 
        }
        
        private void JoinCall()
        {
            if (!IsCallValid())
            {
                return;
            }

            // A call already in progress or an active iOS screen capture blocks joining with a
            // popup. Otherwise the state moves to the salesperson call state with this call's id.
            if (CallState.isOnCall)
            {
                string message = "Could not join to call. You are already on a call";
                _sm.Popup_ErrorMessagePopup.Display(message, 3f);
                Debug.LogError(message);
            }
            else if(IOSBroadcastBridge.CheckIfScreenIsCaptured())
            {
                _sm.GotIt_Popup.Open("Broadcasting detected. Can't execute action while broadcasting. Please stop it using iOS Control Center", null);
            }
            else
            {
                _sm.ChangeState(_sm.salespersonCallState, call.Id, true);
            }
        }

        private void OnPermissionsFailed()
        {
            // The prompt offers Cancel, which does nothing, and Settings, which calls
            // OpenSettingsClicked.
            _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(false,false,
                "Cancel","Settings", "To join the video call, AxioAR needs access to your camera and microphone.\n\nPlease enable these permissions in your device settings to continue.",
                () =>
                {
                    // Cancel button: do nothing
                },
                OpenSettingsClicked,
                false
                );
        }

        private void OpenSettingsClicked()
        {
        }

        private void OnReScheduleCallButtonClick()
        {
            if (!IsCallValid())
            {
                return;
            }

            // The schedule panel gets the current call snapshot and the activity's customer id.
            _sm.salespersonSchedulePanel.Open(call, data.Activity.CustomerId);
        }

        private void OnCancelCallButtonClick()
        {
            if (!IsCallValid())
            {
                return;
            }

            // Shows the signed-in user's full name and the activity's scheduled time. Only the
            // confirm button has a handler; the other passes null.
            _sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Display(false,false,
                "Cancel call", "Don't do it", "Are you sure that you want to cancel this call?",
                _sm.AuthManager.User.FirstName + " " + _sm.AuthManager.User.LastName, data.Activity.ScheduledDateTime, data.Activity.ScheduledDateTime, _sm.AuthManager.User,
                OnButtonConfirmCancelCallClicked, null, true);
        }

        private void OnButtonConfirmCancelCallClicked()
        {
            if (!IsCallValid())
            {
                return;
            }

            // The deletions are chained, so the activity is removed only after the call deletion
            // succeeds. Only then is the controller told through OnCallDeleted.
            call.DeleteFromDb(OnCallDeletedSuccess);
        }

        private void OnCallDeletedSuccess()
        {
            data.Activity.DeleteFromDb(OnCancelCallSuccess);
        }

        /// <summary>
        /// Hides the loading screen, shows a three-second success popup, then hands this cell to
        /// the controller, which raises OnCallDeletedEvent.
        /// </summary>
        private void OnCancelCallSuccess()
        {
            AppManager.SetLoadingScreen(false);
            _sm.Popup_SuccessMessagePopup.Display("Successfully cancelled call", 3f);
            OnCallDeleted(this);
        }

        /// <summary>
        /// Guard used before every action on the call. A null call logs the activity's CallId,
        /// shows it in a popup and returns false.
        /// </summary>
        bool IsCallValid()
        {
            if (call == null)
            {
                string message = "Could not find the call with id:" + data.Activity.CallId;
                Debug.LogError(message);
                _sm.Popup_ErrorMessagePopup.Display(message, 3f);
                return false;
            }
            return true;
        }
    }
}
