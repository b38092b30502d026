using UnityEngine;
using Firebase.Firestore;
using Aldalix.FiniteStateMachine;
using DG.Tweening;
using System.Linq;
using TMPro;
using Aldalix;
using UnityEngine.UI;
using System;
using UnityEngine.Events;
using System.Collections.Generic;

namespace App
{
    public class CustomerHomeState : CustomerMainState
    {
        private AppStateMachine _sm;

        private Project project = new Project();
        private Call currCall = new Call();
        private Call currCallListener;
        private User salesperson = new User();
        private Company company = new Company();
        public static bool HasRegisteredForCallRequest = false;
        public static bool IconsSet = false;

        public CustomerHomeState(AppStateMachine stateMachine) : base("CustomerHomeState", stateMachine) => _sm = stateMachine;

        public override void Enter()
        {
            base.Enter();

            AppManager.SetLoadingScreen(true);

            // Turn on main home
            _sm.CustomerViewsHome_Canvas.enabled = true;

            // Set Menu
            _sm.CustomerViewsMain_Image_HomeUnselected.enabled = false;
            _sm.CustomerViewsMain_Canvas_HomeSelected.enabled = true;

            // Set Panels
            _sm.CustomerViewsHome_Canvas_Calls_Panel.SetActive(false);
            _sm.CustomerViewsHome_Canvas_Projects_Panel.SetActive(false);

            // Listeners
            _sm.CustomerViewsHome_Button_CreateFirstProject.onClick.AddListener(OnFirstProjectButtonClicked);
            _sm.CustomerViewsHome_Button_Settings.onClick.AddListener(OnButtonSettingsClicked);
            _sm.CustomerViewsHome_Button_Project.onClick.AddListener(OnProjectButtonClicked);
            _sm.CustomerViewsHome_Canvas_Button_CallExists_CancelCall.onClick.AddListener(OnButtonCancelCallClicked);
            _sm.CustomerViewsHome_Button_AllProjects.onClick.AddListener(OnButtonSeeAllProjectsClicked);
            _sm.CustomerViewsHome_Canvas_Button_CallExists_Reschedule.onClick.AddListener(OnButtonRescheduleClicked);
            _sm.CustomerViewsHome_Button_ScheduleCall.onClick.AddListener(OnButtonScheduleCallClicked);
            _sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton.GetComponent<Button>().onClick.AddListener(OnButtonJoinNowClicked);
            _sm.CustomerViewsHome_Countdown.ReachedTargetDateTime.AddListener(CountdownReachedTargetDateTime);
            _sm.CustomerViewsHome_Canvas_Button_Measure.onClick.AddListener(OnButtonMeasureClicked);

            if (HasRegisteredForCallRequest == false)
            {
                HasRegisteredForCallRequest = true;
                callRequestListener.GetAndListenForIndividualUpdates<CallRequest>(OnCallRequestFound, OnCallRequestRemoved, new Dictionary<string, string>() { { "CalleeId", _sm.AuthManager.User.Id } });
            }

            _sm.FirebaseCloudMessagingManager.UpdateBadge();
            _sm.CustomerViewsHome_Scrollbar.value = 1;

            _sm.StartCoroutine(new User(_sm.AuthManager.User.AssociatedUserId).GetWithTask<User>((User user) =>
            {
                if (user == null)
                {
                    var error = "Could not find salesperson";

                    _sm.Popup_ErrorMessagePopup.Display(error, 3);
                    Debug.LogError(error);
                }
                salesperson = user;

                // We can only have 1 project at this point
                var p = new Project();
                _sm.StartCoroutine(p.GetAllWithTask<Project>((List<Project> projects) =>
                {
                    project = projects.FirstOrDefault();

                    var c = new Call();
                    _sm.StartCoroutine(c.GetAllWithTask<Call>((List<Call> calls) =>
                    {
                        var company = new Company(_sm.AuthManager.User.CompanyId);
                        _sm.StartCoroutine(company.GetWithTask<Company>((Company company) =>
                        {
                            this.company = company ?? new Company();
                            _sm.CustomerViewsHome_Canvas_Calls_Panel.SetActive(this.company.ShowCalls);
                            _sm.CustomerViewsHome_Canvas_Projects_Panel.SetActive(!this.company.ShowCalls);
                            GetIcons();
                        }));

                        currCall = null;
                        foreach (var call in calls)
                        {
                            if (call == null) { continue; }

                            if (call.HasExpired(_sm.AuthManager.User) == false)
                            {
                                currCall = call;
                                break;
                            }
                        }

                        if (currCall == null) { OnLoadAll(); return; }

                        (currCallListener = currCall).GetAndListenForUpdates<Call>((Call call) =>
                        {
                            currCall = call;
                        }, (string error) =>
                        {
                            currCall = null;
                        });

                        OnLoadAll();
                    },
                    (string error) =>
                    {
                        currCall = null;
                        OnLoadAll();
                    },
                    new Dictionary<string, string>() { { "CallerId", _sm.AuthManager.User.Id } }));
                }, (string error) =>
                {
                    AppManager.SetLoadingScreen(false);
                    Display();
                }, _sm.AuthManager.User.Id, "CustomerId"));
            }, (string error) =>
            {
                AppManager.SetLoadingScreen(false);
                Display();
            }));
        }

        public override void Exit()
        {
            UniTaskUtility.StopRun(_sm);
            base.Exit();

            // Turn off main home
            _sm.CustomerViewsHome_Canvas.enabled = false;

            // Set Menu
            _sm.CustomerViewsMain_Image_HomeUnselected.enabled = true;
            _sm.CustomerViewsMain_Canvas_HomeSelected.enabled = false;

            // Remove listeners
            _sm.CustomerViewsHome_Button_Settings.onClick.RemoveListener(OnButtonSettingsClicked);
            _sm.CustomerViewsHome_Button_Project.onClick.RemoveListener(OnProjectButtonClicked);
            _sm.CustomerViewsHome_Canvas_Button_CallExists_CancelCall.onClick.RemoveListener(OnButtonCancelCallClicked);
            _sm.CustomerViewsHome_Button_AllProjects.onClick.RemoveListener(OnButtonSeeAllProjectsClicked);
            _sm.CustomerViewsHome_Canvas_Button_CallExists_Reschedule.onClick.RemoveListener(OnButtonRescheduleClicked);
            _sm.CustomerViewsHome_Button_ScheduleCall.onClick.RemoveListener(OnButtonScheduleCallClicked);
            _sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton.GetComponent<Button>().onClick.RemoveListener(OnButtonJoinNowClicked);
            _sm.CustomerViewsHome_Countdown.ReachedTargetDateTime.RemoveListener(CountdownReachedTargetDateTime);
            _sm.CustomerViewsHome_Button_CreateFirstProject.onClick.RemoveListener(OnFirstProjectButtonClicked);
            _sm.CustomerViewsHome_Canvas_Button_Measure.onClick.RemoveListener(OnButtonMeasureClicked);

            if (currCallListener != null)
            {
                currCallListener.StopListening();
            }
        }

        public override bool Validate()
        {
            return true;
        }

        public override void Display()
        {
            base.Display();

            _sm.CustomerViewsHome_Text_Date.text = currCall != null ? currCall.GetScheduledDateTimeFormattedFigures(_sm.AuthManager.User) : "";

            _sm.CustomerViewsHome_Canvas_CreateFirstProject.SetActive(project == null);
            _sm.CustomerViewsHome_Canvas_ShowLastEditedProject.SetActive(project != null);
            _sm.CustomerViewsHome_Text_LastEditedProject.text = project != null ? project.Name : "";

            _sm.CustomerViewsHome_Text_CustomerName.text = _sm.AuthManager.User != null ? "Hello, <b>" + _sm.AuthManager.User.FirstName + "</b>!" : "Hello!";
            _sm.CustomerViewsHome_Text_SalespersonName.text = salesperson != null ? salesperson.FullName : "";

            _sm.CustomerViewsHome_SalesName.text = _sm.CustomerViewsHome_Text_SalespersonName.text;
            _sm.CustomerViewsHome_SalesNameJoin.text = _sm.CustomerViewsHome_Text_SalespersonName.text;
            _sm.CustomerViewsHome_SalesNameProject.text = _sm.CustomerViewsHome_Text_SalespersonName.text;

            _sm.CustomerViewsHome_Canvas_Panel_CallExists.SetActive(currCall != null);
            _sm.CustomerViewsHome_Canvas_Panel_ScheduleCall.SetActive(currCall == null);
            _sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton.gameObject.SetActive(currCall != null && currCall.CanJoin(_sm.AuthManager.User));
            _sm.CustomerViewsHome_Canvas_Panel_CallExists_Countdown.gameObject.SetActive(currCall != null && !currCall.CanJoin(_sm.AuthManager.User));
            _sm.CustomerViewsHome_Canvas_Button_CallExists_CancelCall.gameObject.SetActive(currCall != null && !currCall.CanJoin(_sm.AuthManager.User));
            _sm.CustomerViewsHome_Canvas_Button_CallExists_Reschedule.gameObject.SetActive(currCall != null && !currCall.CanJoin(_sm.AuthManager.User));

            if (currCall != null && !currCall.CanJoin(_sm.AuthManager.User))
            {
                _sm.CustomerViewsHome_Countdown.ShowAndUpdateCountdown(DateTimeUtility.ToLocalTime(currCall.CanBeginDateTime, _sm.AuthManager.User));
                _sm.CustomerViewsHome_Canvas_Panel_SalesPerson_Small.SetActive(true);
            }
            else
            {
                _sm.CustomerViewsHome_Countdown.HideCountdown();
                _sm.CustomerViewsHome_Canvas_Panel_SalesPerson_Small.SetActive(false);
            }

            _sm.PermissionManager.CheckPushNotificationsPermissions(CheckNotificationsGranted);
        }

        public override void Clear()
        {
            base.Clear();

            salesperson = null;
            project = null;
            currCall = null;
        }

        private void CheckNotificationsGranted(bool granted)
        {
            if (granted) { return; }

            _sm.NotificationPopup.Open();
        }

        public void CountdownReachedTargetDateTime()
        {
            Display();
        }

        void OnButtonJoinNowClicked()
        {
            _sm.AppManager.ExecuteIfOnline(() =>
            {
                _sm.PermissionManager.CheckCallPermissions(() =>
                {
                    JoinCall();
                }, () =>
                {
                    OnPermissionsFailed();
                });
            });
        }

        private void JoinCall()
        {
            if (CallState.isScreensharing == true)
            {
                _sm.Popup_ErrorMessagePopup.Display("Can't execute action while sharing your screen", 3);
                return;
            }

            if (IOSBroadcastBridge.CheckIfScreenIsCaptured() == true)
            {
                _sm.GotIt_Popup.Open("Broadcasting detected. Can't execute action while broadcasting. Please stop it using iOS Control Center.");
                return;
            }

            if (!IsCallValid()) { return; }

            _sm.ChangeState(_sm.customerCallState, currCall.Id, true);
        }

        private void OnButtonSettingsClicked()
        {
            if (CallState.isScreensharing == true)
            {
                _sm.Popup_ErrorMessagePopup.Display("Can't execute action while sharing your screen", 3);
                return;
            }

            _sm.ChangeState(_sm.customerSettingsState);
        }

        private void OnFirstProjectButtonClicked()
        {
            _sm.ChangeState(_sm.customerProductsListState);
        }

        private void OnProjectButtonClicked()
        {
            if (project == null) { _sm.ChangeState(_sm.customerProductsListState); return; }

            _sm.ChangeState(_sm.customerProjectInfo, project.Id);
        }

        void OnButtonSeeAllProjectsClicked()
        {
            _sm.ChangeState(_sm.customerProjectsState);
        }

        void OnButtonCancelCallClicked()
        {
           if (CallState.isScreensharing == true)
            {
                _sm.Popup_ErrorMessagePopup.Display("Can't execute action while sharing your screen", 3);
                return;
            }

            _sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Display(false, false, "Cancel call", "Don't do it", "Are you sure that you want to cancel this call?", salesperson?.FullName, currCall.ScheduledDateTime, currCall.ScheduledDateTime, _sm.AuthManager.User, OnButtonConfirmCancelCallClicked, showEventPassedPop: true);
        }

        void OnButtonRescheduleClicked()
        {
            if (CallState.isScreensharing == true)
            {
                _sm.Popup_ErrorMessagePopup.Display("Can't execute action while sharing your screen", 3);
                return;
            }

            _sm.ChangeState(_sm.customerScheduleState, currCall);
        }

        void OnButtonScheduleCallClicked()
        {
            if (CallState.isScreensharing == true)
            {
                _sm.Popup_ErrorMessagePopup.Display("Can't execute action while sharing your screen", 3);
                return;
            }

            _sm.ChangeState(_sm.customerScheduleState);
        }

        void OnButtonConfirmCancelCallClicked()
        {
            DeleteCall();
        }

        private void GetIcons()
        {
            if (IconsSet == true) 
            {
                return;
            }

            if (salesperson?.AvatarIcon != null)
            {
                if (!company.ShowCalls)
                {
                    _sm.CustomerViewsHome_SalesPersonProjectAvatar.SetIcon(salesperson.AvatarIcon.GetFirebaseStoragePath(), salesperson.AvatarIcon.GetLocalStoragePath(), salesperson.AvatarIcon.FileDisplayName, SetAvatarIcons);
                }
                else if (_sm.CustomerViewsHome_SalesPersonAvatar.isActiveAndEnabled)
                {
                    _sm.CustomerViewsHome_SalesPersonAvatar.SetIcon(salesperson.AvatarIcon.GetFirebaseStoragePath(), salesperson.AvatarIcon.GetLocalStoragePath(), salesperson.AvatarIcon.FileDisplayName, SetAvatarIcons);
                }
                else if (_sm.CustomerViewsHome_SalesPersonCallAvatar.isActiveAndEnabled)
                {
                    _sm.CustomerViewsHome_SalesPersonCallAvatar.SetIcon(salesperson.AvatarIcon.GetFirebaseStoragePath(), salesperson.AvatarIcon.GetLocalStoragePath(), salesperson.AvatarIcon.FileDisplayName, SetAvatarIcons);
                }
                else
                {
                    _sm.CustomerViewsHome_SalesPersonCallAvatarJoin.SetIcon(salesperson.AvatarIcon.GetFirebaseStoragePath(), salesperson.AvatarIcon.GetLocalStoragePath(), salesperson.AvatarIcon.FileDisplayName, SetAvatarIcons);
                }
            }
            else
            {
                _sm.CustomerViewsHome_SalesPersonAvatar.SetDefaultIcon();
                _sm.CustomerViewsHome_SalesPersonCallAvatar.SetDefaultIcon();
                _sm.CustomerViewsHome_SalesPersonCallAvatarJoin.SetDefaultIcon();
                _sm.CustomerViewsHome_SalesPersonProjectAvatar.SetDefaultIcon();
            }

            if (company?.Icon != null)
            {
                _sm.CustomerViewsHome_CompanyLogo.SetIcon(company.Icon.GetFirebaseStoragePath(), company.Icon.GetLocalStoragePath(), company.Icon.FileDisplayName);
            }
            else
            {
                _sm.CustomerViewsHome_CompanyLogo.SetDefaultIcon();
            }

            IconsSet = true;
        }

        private void SetAvatarIcons(Texture icon)
        {
            _sm.CustomerViewsHome_SalesPersonAvatar.SetTexture(icon);
            _sm.CustomerViewsHome_SalesPersonCallAvatar.SetTexture(icon);
            _sm.CustomerViewsHome_SalesPersonCallAvatarJoin.SetTexture(icon);
            _sm.CustomerViewsHome_SalesPersonProjectAvatar.SetTexture(icon);
        }

        void OnLoadAll() 
        {
            AppManager.SetLoadingScreen(false);
            Display();
        }

        void DeleteCall()
        {
            if (!IsCallValid()) { return; }

            currCall.DeleteFromDb(null, null, false);

            // Find the activity of this call and remove it
            var act = new Activity();
            _sm.StartCoroutine(act.GetAllWithTask<Activity>((List<Activity> activities) =>
            {
                var act = activities.FirstOrDefault();
                if (act == null)
                {
                    var error = "Could not find associated activity when deleting the call";
                    Debug.LogError(error);
                    _sm.Popup_ErrorMessagePopup.Display(error, 3);
                    return;
                }
                act.DeleteFromDb(null, null, false);
            }, null, new Dictionary<string, string>() { { "SalespersonId", _sm.AuthManager.User.AssociatedUserId }, { "CallId", currCall.Id } }, null, false));

            currCall = null;

            Display();
        }

        bool IsCallValid()
        {
            if (currCall == null)
            {
                var error = "Could not find the call";
                Debug.LogError(error);
                _sm.Popup_ErrorMessagePopup.Display(error, 3);
                return false;
            }

            return true;
        }

        void OnCallRequestRemoved(CallRequest callRequest)
        {
            _sm.Popup_ConfirmationPopup_TitleCall.Close();
        }

        void OnCallRequestFound(CallRequest callRequest)
        {
            if (callRequest.Dismissed || callRequest.Accepted) { return; }

            _sm.Popup_ConfirmationPopup_TitleCall.Display(false, false, "Dismiss", "Accept", callRequest.CallerFullName, () =>
            {
                DismissCall(callRequest);
            }, () =>
            {
                _sm.AppManager.ExecuteIfOnline(() =>
                {
                    _sm.PermissionManager.CheckCallPermissions(() =>
                    {
                        AcceptCall(callRequest);
                    }, () =>
                    {
                        OnPermissionsFailed(callRequest);
                    });
                });
            }, showEventPassedPop: false);
        }

        void AcceptCall(CallRequest callRequest)
        {
            if (IOSBroadcastBridge.CheckIfScreenIsCaptured() == true && CallState.isScreensharing == false)
            {
                _sm.GotIt_Popup.Open("Broadcasting detected. Can't execute action while broadcasting. Please stop it using iOS Control Center.");
                DismissCall(callRequest);
                return;
            }

            if (CallState.isOnCall == true)
            {
                string error = "Could not accept call. You are already on a call.";
                _sm.Popup_ErrorMessagePopup.Display(error, 3);
                Debug.LogError(error);
                DismissCall(callRequest);
                return;
            }

            var call = new Call(DateTime.UtcNow, callRequest.CompanyId, callRequest.CallerId, callRequest.CalleeId);
            call.Id = callRequest.Id;
            call.AgoraToken = _sm.AgoraManager.GenerateToken(call.Id, DateTime.UtcNow, (uint)TimeSpan.FromDays(1).TotalSeconds);

            _sm.StartCoroutine(call.AddOrUpdateDbWithTask(() =>
            {
                callRequest.Accepted = true;
                _sm.StartCoroutine(callRequest.AddOrUpdateDbWithTask(() =>
                {
                    AppManager.SetLoadingScreen(false);
                    _sm.ChangeState(_sm.customerCallState, call.Id, true, callRequest.ProjectId);
                }, (string error) =>
                {
                    Debug.Log("CALL TEST: ERROR AT THE CALL REQUEST UPDATE");
                    _sm.Popup_ErrorMessagePopup.Display(error, 3);
                }));
            }, (string error) =>
            {
                Debug.Log("CALL TEST: ERROR AT THE ADDING AGORA TOKEN TO THE CALL");
                _sm.Popup_ErrorMessagePopup.Display(error, 3);
                DismissCall(callRequest);
            }));
        }

        void DismissCall(CallRequest callRequest)
        {
            callRequest.Dismissed = true;
            _sm.StartCoroutine(callRequest.AddOrUpdateDbWithTask(() =>
            {
                AppManager.SetLoadingScreen(false);
            }, (string error) =>
            {
                _sm.Popup_ErrorMessagePopup.Display(error, 3);
            }));
        }

        void OnPermissionsFailed(CallRequest callRequest = null)
        {
            _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(false, false, "Cancel", "Settings", "To join the video call, MelmeBex needs access to your camera and microphone.\n\nPlease enable these permissions in your device settings to continue.", () =>
            {
                if (callRequest != null) 
                { 
                    DismissCall(callRequest); 
                }
            }, () =>
            {
                if (callRequest != null) 
                { 
                    DismissCall(callRequest); 
                }
                OpenSettingsClicked();
            }, false);
        }

        void OpenSettingsClicked()
        {
#if UNITY_IOS
            Application.OpenURL("app-settings:");
#elif UNITY_ANDROID
            AndroidJavaClass settingsClass = new AndroidJavaClass("android.provider.Settings");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", settingsClass.GetStatic<string>("ACTION_APPLICATION_DETAILS_SETTINGS"));
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "package:" + Application.identifier);
            intentObject.Call<AndroidJavaObject>("setData", uriObject);
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
#endif
        }

        void OnButtonMeasureClicked()
        {
            _sm.ChangeState(_sm.ARInstantMeasurementState);
        }

        public static CallRequest callRequestListener = new CallRequest();
    }
}
