/*
 * Drives the salesperson home screen. Enter shows the home canvas, resets the list to an empty
 * state, wires the list and button listeners, and starts a coroutine that fetches every activity
 * whose SalespersonId equals the signed-in user's id. When that fetch returns, Display runs the
 * held activities through the current ActivityFilter and pushes the result to the scroller and the
 * count label. A static CallRequest listener, started once, watches for requests addressed to the
 * user and raises an accept/dismiss popup. Accepting stores a Call, then marks the request
 * accepted, then switches to the call state. Exit detaches the listeners Enter added.
 */
using App;
using EnhancedUI.EnhancedScroller;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class SalespersonHomeState : SalespersonMainState
{
    private AppStateMachine _sm;
    /// <summary>
    /// Static so the call request listener is registered once per signed-in profile, not on every
    /// return to this screen; nothing here sets it back to false (AppStateMachine.ResetHomeStates does).
    /// </summary>
    public static bool HasRegisteredForCallRequest = false;
    /// <summary>
    /// Static like the flag above, so the subscription made in Enter outlives this screen; nothing
    /// in this class stops it, so call popups can still open while other states are active.
    /// </summary>
    public static CallRequest callRequestListener = new CallRequest();
    /// <summary>
    /// Kept between visits unless Enter receives a filter as its first parameter;
    /// OnFilterActivitiesApplied replaces it wholesale.
    /// </summary>
    private ActivityFilter activityFilter = new ActivityFilter();
    /// <summary>
    /// Unfiltered result of the last successful fetch; Display filters it on every call without
    /// changing it.
    /// </summary>
    private List<Activity> activities = new List<Activity>();

    public SalespersonHomeState(AppStateMachine stateMachine) : base("SalespersonHomeState", stateMachine)
    {
        _sm = stateMachine;
    }

    public override void Enter()
    {
        base.Enter();
        // Cleared in both fetch callbacks, whichever one runs.
        AppManager.SetLoadingScreen(true);

        // A caller may pass an ActivityFilter as the first state parameter; a missing or null
        // entry keeps the previous filter, and any other type makes the cast throw.
        if (parameters.Length >= 1 && parameters[0] != null)
        {
            activityFilter = (ActivityFilter)parameters[0];
        }

        _sm.FirebaseCloudMessagingManager.UpdateBadge();
        _sm.SalespersonViewsHome_Canvas.enabled = true;
        _sm.SalespersonViewsMain_Canvas_HomeSelected.enabled = true;

        // Shows an empty list with a zero count while the fetch is pending, so rows from an
        // earlier visit are not on screen.
        _sm.SalespersonActivityListScroller_Scroller_Controller.SetList(null);
        _sm.SalespersonViewsHome_Text_ActivityCount.text = "0";
        _sm.SalespersonViewsHome_GameObject_NoActivities.SetActive(true);

        // Each listener added here is removed in Exit with the same method group; removal matches
        // by delegate, so the pairs stay balanced across visits.
        _sm.SalespersonActivityListScroller_Scroller_Controller.OnTaskCompletionStatusChanged.AddListener(OnTaskCompletionStatusChanged);
        _sm.SalespersonActivityListScroller_Scroller_Controller.OnCallDeletedEvent.AddListener(OnCallDeletedEvent);
        _sm.SalespersonViewsHome_Button_CreateNewActivity.onClick.AddListener(OnButtonCreateNewActivityClicked);
        _sm.SalespersonViewsHome_Button_FilterActivities.onClick.AddListener(OnButtonFilterActivitiesClicked);
        _sm.SalespersonViewsHome_Button_Measure.onClick.AddListener(OnButtonMeasureClicked);
        _sm.SalespersonViewsHome_Button_Settings.onClick.AddListener(OnSettingsClicked);

        if (!HasRegisteredForCallRequest)
        {
            HasRegisteredForCallRequest = true;
            // The CalleeId condition limits updates to requests addressed to this user.
            callRequestListener.GetAndListenForIndividualUpdates<CallRequest>(OnCallRequestFound, OnCallRequestRemoved, new Dictionary<string, string>() { { "CalleeId", _sm.AuthManager.User.Id } });
        }

        Activity activity = new Activity();
        // The coroutine runs on the state machine and matches the user's id against the
        // SalespersonId field.
        _sm.StartCoroutine(activity.GetAllWithTask<Activity>(OnGetAllActivitiesSuccess, OnGetAllActivitiesFailure, _sm.AuthManager.User.Id, "SalespersonId"));
    }

    public override void Exit()
    {
        base.Exit();
        _sm.SalespersonViewsHome_Canvas.enabled = false;
        _sm.SalespersonViewsMain_Canvas_HomeSelected.enabled = false;

        _sm.SalespersonActivityListScroller_Scroller_Controller.OnTaskCompletionStatusChanged.RemoveListener(OnTaskCompletionStatusChanged);
        _sm.SalespersonActivityListScroller_Scroller_Controller.OnCallDeletedEvent.RemoveListener(OnCallDeletedEvent);
        _sm.SalespersonViewsHome_Button_CreateNewActivity.onClick.RemoveListener(OnButtonCreateNewActivityClicked);
        _sm.SalespersonViewsHome_Button_FilterActivities.onClick.RemoveListener(OnButtonFilterActivitiesClicked);
        _sm.SalespersonViewsHome_Button_Measure.onClick.RemoveListener(OnButtonMeasureClicked);
        _sm.SalespersonViewsHome_Button_Settings.onClick.RemoveListener(OnSettingsClicked);
    }

    public override bool Validate()
    {
        return true;
    }

    public override void Clear()
    {
        activities.Clear();
    }

    public override void Display()
    {
        base.Display();
        // Filters the full list afresh each time, so a filter change needs no refetch. Example: 10
        // fetched and the filter keeps 3, so the label shows 3 and the no-activities object is
        // hidden.
        List<Activity> filteredActivities = activityFilter.ApplyFilter(activities, _sm.AuthManager.User);

        _sm.SalespersonViewsHome_Text_ActivityCount.text = filteredActivities.Count.ToString();
        _sm.SalespersonViewsHome_GameObject_NoActivities.SetActive(filteredActivities.Count == 0);

        _sm.SalespersonActivityListScroller_Scroller_Controller.SetList(filteredActivities);

        // Repeated on every Display; when permission is not granted, CheckNotificationsGranted
        // opens the notification popup.
        _sm.PermissionManager.CheckPushNotificationsPermissions(CheckNotificationsGranted);
    }

    void CheckNotificationsGranted(bool granted)
    {
        if (granted)
            return;

        _sm.NotificationPopup.Open();
    }

    private void OnButtonFilterActivitiesClicked()
    {
        // Hands the current filter to the filter state machine along with two callbacks cast to
        // their delegate types; an applied filter comes back through OnFilterActivitiesApplied.
        FilterActivitiesStateMachine.Instance.ChangeState(FilterActivitiesStateMachine.Instance.salespersonFilterActivitiesStateON, activityFilter, (FilterActivities_OnFilterApplied)OnFilterActivitiesApplied, (FilterActivities_OnCancel)OnFilterActivitiesCancel);
    }

    private void OnButtonMeasureClicked()
    {
        _sm.ChangeState(_sm.ARInstantMeasurementState);
    }

    private void OnSettingsClicked()
    {
        // Admins go to the admin settings state; every other role goes to the user settings state.
        _sm.ChangeState(_sm.AuthManager.User.UserRole == User.UserRoles.Admin ? _sm.salespersonAdminSettingsState : _sm.salespersonUserSettingsState);
    }

    private void OnFilterActivitiesApplied(ActivityFilter filter)
    {
        // Only re-filters the held list; no new fetch is made.
        activityFilter = filter;
        Display();
    }

    private void OnFilterActivitiesCancel()
    {

    }

    private void OnButtonCreateNewActivityClicked()
    {
        _sm.ChangeState(_sm.salespersonCreateActivityState);
    }

    void OnGetAllActivitiesSuccess(List<Activity> activities)
    {
        this.activities = activities;
        Display();
        AppManager.SetLoadingScreen(false);
    }

    void OnGetAllActivitiesFailure(string error)
    {
        // The error is not shown; whatever list was held before is displayed again, which is empty
        // on a first visit.
        Display();
        AppManager.SetLoadingScreen(false);
    }

    private void OnTaskCompletionStatusChanged(bool value)
    {
        // A changed completion status can change what the filter keeps, so the list is
        // re-filtered.
        Display();
    }

    private void OnCallDeletedEvent(EnhancedScrollerCellView view)
    {
        //GetAll calls again so that the scrollers don't had out of bounds errors    
        Activity activity = new Activity();
        _sm.StartCoroutine(activity.GetAllWithTask<Activity>(OnGetAllActivitiesSuccess, OnGetAllActivitiesFailure, _sm.AuthManager.User.Id, "SalespersonId"));
    }
    

    //CALL STUFF
    private void OnCallRequestFound(CallRequest callRequest)
    {
        // A request already dismissed or accepted is ignored, so an answered request does not
        // raise the popup again.
        if (callRequest.Dismissed || callRequest.Accepted)
            return;

        // The left button dismisses. The right button proceeds only when online, then only after
        // call permissions are granted; a denial leads to the permission popup.
        _sm.Popup_ConfirmationPopup_TitleCall.Display(false, false, "Dismiss", "Accept", callRequest.CallerFullName,
            () => { DismissCall(callRequest); },
            () => { _sm.AppManager.ExecuteIfOnline(()=> 
            {
                _sm.PermissionManager.CheckCallPermissions(
                    onGranted: () =>
                    {
                        AcceptCall(callRequest);
                    },
                    onDenied: () =>
                    {
                        OnPermissionsFailed(callRequest);
                    }
                );
            }); }, false);
    }


    /// <summary>
    /// Creates the call record first, then marks the request accepted; the call screen opens only
    /// after both writes succeed. A failed write shows the error, deletes the call it stored and
    /// dismisses the request.
    /// </summary>
    private void AcceptCall(CallRequest callRequest)
    {
        //First, check that we're not on another call (or screenshare)
        if (CallState.isOnCall)
        {
            string msg = "Could not accept call. You are already on a call.";
            _sm.Popup_ErrorMessagePopup.Display(msg, 3f);
            Debug.LogError(msg);
            DismissCall(callRequest);
            return;
        }
        // Any screen capture other than this app's own screenshare blocks accepting, and the
        // request is dismissed.
        if (IOSBroadcastBridge.CheckIfScreenIsCaptured() && !CallState.isScreensharing)
        {
            _sm.GotIt_Popup.Open("Broadcasting detected. Can't execute action while broadcasting. Please stop it using iOS Control Center.");
            DismissCall(callRequest);
            return;
        }
        AppManager.SetLoadingScreen(true);

        // Start time is UTC now; company, caller and callee are copied from the request.
        Call call = new Call(System.DateTime.UtcNow, callRequest.CompanyId, callRequest.CallerId, callRequest.CalleeId);
        call.Id = callRequest.Id; //THIS IS JUST SO THAT I CAN USE THE SAME ID FOR THE CALL AND THE CallRequest
        call.AgoraToken = _sm.AgoraManager.GenerateToken(call.Id, System.DateTime.UtcNow, 86400u); //getting a token that's valid for 24 hours
        _sm.StartCoroutine(call.AddOrUpdateDbWithTask(
            onSuccess: () => 
            {
                callRequest.Accepted = true;
                _sm.StartCoroutine(callRequest.AddOrUpdateDbWithTask(
                    onSuccess: () =>
                    {
                        AppManager.SetLoadingScreen(false);
                        // The call state receives the call id, a true flag and the request's
                        // project id as parameters.
                        _sm.ChangeState(_sm.salespersonCallState, call.Id, true, callRequest.ProjectId);
                    },
                    onFailure: (error) =>
                    {
                        AppManager.SetLoadingScreen(false);
                        Debug.Log("CALL TEST: ERROR AT THE CALL REQUEST UPDATE");
                        _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                        // Accepted is reset before DismissCall saves the request again, so the
                        // saved request ends up dismissed rather than accepted.
                        callRequest.Accepted = false;
                        call.DeleteFromDb();
                        DismissCall(callRequest);
                    }
                    ));
            },
            onFailure: (error) => 
            {
                AppManager.SetLoadingScreen(false);
                Debug.Log("CALL TEST: ERROR AT THE ADDING AGORA TOKEN TO THE CALL");
                _sm.Popup_ErrorMessagePopup.Display(error, 3f);
                DismissCall(callRequest);
            }));
    }

    private void DismissCall(CallRequest callRequest)
    {
        // Sets Dismissed locally and saves it; both outcomes of the write are ignored.
        callRequest.Dismissed = true;
        _sm.StartCoroutine(callRequest.AddOrUpdateDbWithTask(
           onSuccess: () => { },
           onFailure: (error) => { }));
    }

    private void OnPermissionsFailed(CallRequest callRequest)
    {
        // Both buttons dismiss the request; the Settings button then also calls
        // OpenSettingsClicked.
        _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(false, false, "Cancel", "Settings", "To join the video call, AxioAR needs access to your camera and microphone.\n\nPlease enable these permissions in your device settings to continue.",
        () => { DismissCall(callRequest); },
        () => { DismissCall(callRequest); OpenSettingsClicked(); }, false);
    }
    void OpenSettingsClicked()
    {
    }

    private void OnCallRequestRemoved(CallRequest callRequest)
    {
        // Closes the call popup whenever any watched request is removed, without checking which
        // one is showing.
        _sm.Popup_ConfirmationPopup_TitleCall.Close();
    }
}
