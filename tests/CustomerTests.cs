/*
 * Checks the customer's home screen, scheduled call, call requests and menu navigation against a
 * fixture built in code. Start assembles the Firestore data as collection, document and field
 * dictionaries so a test can edit it before it is written, then writes the auth and prefs files
 * and loads the mobile scene. The call k1 is scheduled a given number of seconds from the real
 * current time, two hours by default. Get fetches one document by running its coroutine for a
 * frame, and AssertState compares both the current state and the parameters it was entered with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Aldalix.FiniteStateMachine;
using App;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class CustomerTests : Scene
    {
        /// <summary>Signed-in customer u1 (Ann) with salesperson s1 (Sam Lee), company c1, project p1 and call k1 with its activity a1.</summary>
        private void Start(Action<Dictionary<string, Dictionary<string, Dictionary<string, object>>>> edit = null, double callInSeconds = 7200)
        {
            // Each test is a new app run: these statics live for the run.
            CustomerHomeState.HasRegisteredForCallRequest = CustomerHomeState.IconsSet = false;
            // The "o" format writes a round-trip ISO 8601 timestamp, here in UTC.
            string at = DateTime.UtcNow.AddSeconds(callInSeconds).ToString("o");
            var firestore = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>
            {
                ["User"] = new() { ["u1"] = new() { ["FirstName"] = "Ann", ["UserType"] = "Customer", ["AssociatedUserId"] = "s1", ["CompanyId"] = "c1" }, ["s1"] = new() { ["FirstName"] = "Sam", ["LastName"] = "Lee", ["UserType"] = "Salesperson" } },
                ["Company"] = new() { ["c1"] = new() { ["ShowCalls"] = true } },
                ["Project"] = new() { ["p1"] = new() { ["Name"] = "Kitchen", ["CustomerId"] = "u1" } },
                ["Call"] = new() { ["k1"] = new() { ["ScheduledDateTime"] = at, ["CallerId"] = "u1", ["CalleeId"] = "s1" } },
                ["Activity"] = new() { ["a1"] = new() { ["Type"] = "CALLSCHEDULED", ["SalespersonId"] = "s1", ["CallId"] = "k1" } }
            };
            // The edit runs before anything is written, so a test can remove or change any
            // document of the fixture.
            edit?.Invoke(firestore);
            Write("firebase/auth.json", new { Accounts = new[] { new { Uid = "u1", Email = "ann@example.com", Password = "secret", Verified = true } }, SignedIn = "u1" });
            Write("playerprefs.json", new { RememberUserCredentials = 1 });
            Write("firebase/firestore.json", firestore);
            LoadMobile();
            Run();
        }

        /// <summary>
        /// A missing document leaves found null, which the cancel test relies on after deleting the
        /// call.
        /// </summary>
        private T Get<T>(string id) where T : FirestoreCollection, new()
        {
            T found = null;
            Sm.StartCoroutine(new T { Id = id }.GetWithTask<T>(t => found = t));
            Run();
            return found;
        }

        private void AssertState(State state, params object[] parameters)
        {
            Assert.Same(state, Sm.GetCurrentState());
            // The arrays are compared element by element; with no parameters given, the state must
            // have been entered with none.
            Assert.Equal(parameters, state.parameters);
        }

        [Fact]
        public void HomeShowsTheCustomerSalespersonLastProjectAndThePanelTheCompanyChose()
        {
            Start();
            Assert.Same(Sm.customerHomeState, Sm.GetCurrentState());
            Assert.Equal(("Hello, <b>Ann</b>!", "Sam Lee", "Sam Lee", "Kitchen"), (Sm.CustomerViewsHome_Text_CustomerName.text, Sm.CustomerViewsHome_Text_SalespersonName.text, Sm.CustomerViewsHome_SalesNameJoin.text, Sm.CustomerViewsHome_Text_LastEditedProject.text));
            Assert.Equal((true, false, true, false), (Sm.CustomerViewsHome_Canvas_Calls_Panel.activeSelf, Sm.CustomerViewsHome_Canvas_Projects_Panel.activeSelf, Sm.CustomerViewsHome_Canvas_ShowLastEditedProject.activeSelf, AppManager.instance.LoadingScreen.activeSelf));

            // Calls turned off, no project and no salesperson: the projects panel and the
            // create-first-project prompt show and the name stays empty.
            Start(data => { data["Company"]["c1"]["ShowCalls"] = false; data["Project"].Clear(); data["User"].Remove("s1"); });
            Assert.Equal((false, true, true, ""), (Sm.CustomerViewsHome_Canvas_Calls_Panel.activeSelf, Sm.CustomerViewsHome_Canvas_Projects_Panel.activeSelf, Sm.CustomerViewsHome_Canvas_CreateFirstProject.activeSelf, Sm.CustomerViewsHome_Text_SalespersonName.text));
            Assert.Equal("Could not find salesperson", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            // With no project to open, the project button leads to the product list.
            Click(Sm.CustomerViewsHome_Button_Project);
            AssertState(Sm.customerProductsListState);
        }

        [Fact]
        public void HomeShowsWithoutACallWhenTheCallsCannotBeRead()
        {
            Start();
            // Leaving and coming back makes home fetch its data again, and one frame lets that
            // fetch begin before the file is broken.
            Sm.ChangeState(Sm.customerSettingsState);
            Sm.ChangeState(Sm.customerHomeState);
            Engine.Frame(0.02f);
            // The data file cannot be read from the calls' fetch on.
            File.WriteAllText(FirestoreFile, "{");
            Run(0.5f);
            // The loading screen is still cleared, the project already read stays shown, and the
            // call panel stays hidden.
            Assert.Equal((false, "Kitchen", false), (AppManager.instance.LoadingScreen.activeSelf, Sm.CustomerViewsHome_Text_LastEditedProject.text, Sm.CustomerViewsHome_Canvas_Panel_CallExists.activeSelf));
        }

        [Fact]
        public void CallCountsDownWithCancelAndRescheduleThenJoinsOnceItCanBegin()
        {
            // The call starts one second from now, in a user time zone set apart from UTC.
            Start(data => data["User"]["u1"]["TimeZone"] = "Asia/Tokyo", callInSeconds: 1);
            Assert.Equal((true, true, true, false), (Sm.CustomerViewsHome_Countdown.gameObject.activeSelf, Sm.CustomerViewsHome_Canvas_Button_CallExists_CancelCall.gameObject.activeSelf, Sm.CustomerViewsHome_Canvas_Button_CallExists_Reschedule.gameObject.activeSelf, Sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton.gameObject.activeSelf));
            // Real time must pass, since the call time was taken from DateTime.UtcNow; once it
            // passes, the countdown and cancel hide and join shows.
            Thread.Sleep(1100);
            Run();
            Assert.Equal((false, false, true), (Sm.CustomerViewsHome_Countdown.gameObject.activeSelf, Sm.CustomerViewsHome_Canvas_Button_CallExists_CancelCall.gameObject.activeSelf, Sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton.gameObject.activeSelf));

            // With the microphone denied, joining shows the permission popup and the app stays on
            // home.
            Permission.SetDeviceAnswer(Permission.Microphone, false);
            Click(Sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton);
            Assert.True(Sm.Popup_ConfirmationPopup_PermissionRequirement.gameObject.activeSelf);
            Assert.Same(Sm.customerHomeState, Sm.GetCurrentState());
            Permission.SetDeviceAnswer(Permission.Microphone, true);
            Click(Sm.CustomerViewsHome_Canvas_Panel_CallExists_JoinNowButton);
            // The call state gets the call id and true as parameters.
            AssertState(Sm.customerCallState, "k1", true);
        }

        [Fact]
        public void CancelCallDeletesTheCallAndItsActivityAndSchedulingEntersTheScheduleState()
        {
            Start();
            Click(Sm.CustomerViewsHome_Canvas_Button_CallExists_Reschedule);
            // Rescheduling passes the call k1 itself as the schedule state's only parameter.
            Assert.Equal("k1", Assert.IsType<Call>(Assert.Single(Sm.customerScheduleState.parameters)).Id);
            Sm.Back();
            Run();

            Click(Sm.CustomerViewsHome_Canvas_Button_CallExists_CancelCall);
            // The confirmation shows the salesperson's full name.
            Assert.Equal("Sam Lee", Sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Text_Subtitle.text);
            // In this popup the dismiss button is the one that carries out the cancel, deleting
            // both the call and its activity.
            Click(Sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Button_Dismiss);
            Assert.Equal((null, null), (Get<Call>("k1"), Get<Activity>("a1")));
            // With no call left, home offers scheduling and has cleared the loading screen.
            Assert.Equal((true, false, false), (Sm.CustomerViewsHome_Canvas_Panel_ScheduleCall.activeSelf, Sm.CustomerViewsHome_Canvas_Panel_CallExists.activeSelf, AppManager.instance.LoadingScreen.activeSelf));
            Click(Sm.CustomerViewsHome_Button_ScheduleCall);
            AssertState(Sm.customerScheduleState);
        }

        [Fact]
        public void CallRequestPopsUpAndIsDismissedRemovedOrAcceptedIntoTheCall()
        {
            Start();
            var popup = Sm.Popup_ConfirmationPopup_TitleCall;
            var dismissed = new CallRequest("c1", "s1", "u1", "Sam Lee");
            dismissed.AddOrUpdateDb();
            Run();
            Assert.Equal((true, "Sam Lee"), (popup.gameObject.activeSelf, popup.Text_Title.text));
            // Read from the raw data file before dismissing, to compare with the stored value
            // afterwards.
            var expireAt = (DateTime)Firestore["CallRequest"][dismissed.Id]["ExpireAt"];
            Click(popup.Button_Dismiss);
            Assert.True(Get<CallRequest>(dismissed.Id).Dismissed);
            // Dismissing keeps the expiry the request was saved with.
            Assert.Equal((expireAt, expireAt), ((DateTime)Firestore["CallRequest"][dismissed.Id]["ExpireAt"], Get<CallRequest>(dismissed.Id).ExpireAtDateTime));
            Assert.False(popup.gameObject.activeSelf);

            var removed = new CallRequest("c1", "s1", "u1", "Sam Lee");
            removed.AddOrUpdateDb();
            Run();
            // Deleting a request before it is answered closes its popup.
            removed.DeleteFromDb();
            Run();
            Assert.False(popup.gameObject.activeSelf);

            // This request carries project p1, which becomes the call state's third parameter.
            var accepted = new CallRequest("c1", "s1", "u1", "Sam Lee", "p1");
            accepted.AddOrUpdateDb();
            Run();
            Click(popup.Button_Confirm);
            Assert.True(Get<CallRequest>(accepted.Id).Accepted);
            // Accepting creates a call with the request's id and a non-empty token.
            Assert.NotEmpty(Get<Call>(accepted.Id).AgoraToken);
            AssertState(Sm.customerCallState, accepted.Id, true, "p1");

            // Signed out, another customer's home listens for their own requests only.
            Sm.customerSettingsState.StartLogOut(() => { });
            Sm.AuthManager.SetUser(new User("u2") { AssociatedUserId = "s1", CompanyId = "c1" });
            Sm.ChangeState(Sm.customerHomeState);
            new CallRequest("c1", "s1", "u1", "Sam Lee").AddOrUpdateDb();
            Run();
            Assert.False(popup.gameObject.activeSelf);
            new CallRequest("c1", "s1", "u2", "Sam Lee").AddOrUpdateDb();
            Run();
            Assert.True(popup.gameObject.activeSelf);
        }

        [Fact]
        public void MenuAndHomeButtonsEnterTheirStatesAndTheBadgeFollowsUnreadMessages()
        {
            Start();
            var badge = Sm.CustomerViewsMain_Label_MessagesCounter;
            Assert.False(badge.transform.parent.gameObject.activeSelf);
            // One unread message to u1 shows the badge with "1".
            new Message("Hi", "s1", "u1", MessageCategory.Text, "", "Sam", "Lee", "c1").AddOrUpdateDb();
            Run();
            Assert.Equal((true, "1"), (badge.transform.parent.gameObject.activeSelf, badge.text));

            // Each button, the state it must enter and the parameters it must pass, clicked one
            // after another.
            var buttons = new (Button, State, object[])[]
            {
                (Sm.CustomerViewsMain_Button_Projects, Sm.customerProjectsState, new object[0]),
                (Sm.CustomerViewsMain_Button_Chat, Sm.customerChatListState, new object[0]),
                (Sm.CustomerViewsMain_Button_Files, Sm.customerFilesState, new object[0]),
                (Sm.CustomerViewsMain_Button_Home, Sm.customerHomeState, new object[0]),
                (Sm.CustomerViewsHome_Button_Settings, Sm.customerSettingsState, new object[0]),
                (Sm.CustomerViewsHome_Button_Project, Sm.customerProjectInfo, new object[] { "p1" }),
                (Sm.CustomerViewsHome_Button_AllProjects, Sm.customerProjectsState, new object[0]),
                (Sm.CustomerViewsHome_Canvas_Button_Measure, Sm.ARInstantMeasurementState, new object[0])
            };
            foreach (var (button, state, parameters) in buttons)
            {
                Click(button);
                AssertState(state, parameters);
                // Returning home and running a frame before the next click, so every button is
                // pressed from the home screen.
                Sm.ChangeState(Sm.customerHomeState);
                Run();
            }

            // 100 messages with only a receiver set are all counted as unread, and the badge caps
            // the count at "+99".
            Start(data => data["Message"] = Enumerable.Range(0, 100).ToDictionary(i => "m" + i, i => new Dictionary<string, object> { ["ReceiverId"] = "u1" }));
            Assert.Equal("+99", Sm.CustomerViewsMain_Label_MessagesCounter.text);
        }
    }
}
