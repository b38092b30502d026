/*
 * Drives the salesperson screens of the mobile app end to end through the shared Scene harness.
 * The constructor writes a Firestore fixture as JSON, loads the mobile scene, signs in as s1 and
 * enters the home state. Each test then presses buttons, flips toggles and taps scroller rows, and
 * checks label text, the current state-machine state with its parameters, and the documents
 * written back to Firestore. Tests call Run after writes and state changes, before they assert on
 * the results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using Xunit;
using ActivityRows = SalespersonActivityListScroller;

namespace Tests
{
    public class SalespersonTests : Scene
    {
        /// <summary>
        /// Captured once, so every fixture time is an hour offset from the same instant. For
        /// example, k1 at +48 hours shows a countdown that begins at "47:59", because a little time
        /// passes before the assertion.
        /// </summary>
        private readonly DateTime Now = DateTime.UtcNow;

        /// <summary>Salesperson s1 (and admin a1) of company c1, customers, s1's activities of each type (task t1 late,
        /// task t2 done, call k1 coming up, call k2 ready, call k3 expired, quote request q1), their calls, projects,
        /// one unread message; signed in as s1 on the home screen.</summary>
        public SalespersonTests()
        {
            // Every activity is owned by s1 in company c1 and defaults to customer cu1, not
            // completed. A negative hours value puts it in the past: -50 makes a late task, 0 a
            // call that is ready now, and -2 an expired call.
            object activity(string name, string type, int hours, string customer = "cu1", bool done = false, string call = null, string project = null) =>
                new { Name = name, Type = type, SalespersonId = "s1", CustomerId = customer, CompanyId = "c1", IsCompleted = done, CallId = call, ProjectId = project, ScheduledDateTime = Now.AddHours(hours) };
            // Each call gets the same hours offset as its CALLSCHEDULED activity, so the row and
            // its call document agree. The caller is s1 and the callee is cu1.
            object call(int hours) => new { ScheduledDateTime = Now.AddHours(hours), CompanyId = "c1", CallerId = "s1", CalleeId = "cu1" };
            // Collections are keyed by document id. x1 belongs to a1, so s1's feed has six
            // activities rather than seven. cu2 has no FirstName, so its rows fall back to the
            // email. m1 has no viewers, so s1 starts with one unread message.
            var data = new
            {
                User = new Dictionary<string, object>
                {
                    ["s1"] = new { FirstName = "Sam", UserType = "Salesperson", UserRole = "Regular", CompanyId = "c1" },
                    ["a1"] = new { FirstName = "Ada", UserType = "Salesperson", UserRole = "Admin", CompanyId = "c1" },
                    ["cu1"] = new { FirstName = "Ann", UserType = "Customer", CompanyId = "c1" },
                    ["cu2"] = new { Email = "bob@x.y", UserType = "Customer", CompanyId = "c1" }
                },
                Activity = new Dictionary<string, object>
                {
                    ["t1"] = activity("Measure", "TASK", -50),
                    ["t2"] = activity("Samples", "TASK", -80, "cu2", true),
                    ["k1"] = activity("Call", "CALLSCHEDULED", 48, call: "c-k1"),
                    ["k2"] = activity("Call", "CALLSCHEDULED", 0, call: "c-k2"),
                    ["k3"] = activity("Call", "CALLSCHEDULED", -2, call: "c-k3"),
                    ["q1"] = activity("Ann made a request", "QUOTE_REQUEST", 100, project: "p1"),
                    ["x1"] = new { Name = "Ada's", Type = "TASK", SalespersonId = "a1", CustomerId = "cu1", ScheduledDateTime = Now }
                },
                Call = new Dictionary<string, object> { ["c-k1"] = call(48), ["c-k2"] = call(0), ["c-k3"] = call(-2) },
                Project = new Dictionary<string, object>
                {
                    ["p1"] = new { Name = "Kitchen", CompanyId = "c1", Contributors = new[] { "s1" } },
                    ["p2"] = new { Name = "Bath", CompanyId = "c1", Contributors = new[] { "a1" } }
                },
                Message = new Dictionary<string, object> { ["m1"] = new { ReceiverId = "s1", Viewers = new string[0] } }
            };
            // The fixture is in place before the scene loads.
            Write("firebase/firestore.json", data);
            LoadMobile();
            Sm.ResetHomeStates();
            // The signed-in user must match the fixture's s1. CompanyId scopes the company
            // queries: the team test switches it to c2 and gets an empty list.
            Sm.AuthManager.SetUser(new User("s1") { FirstName = "Sam", CompanyId = "c1" });
            Sm.ChangeState(Sm.salespersonHomeState);
            Run();
        }

        /// <summary>
        /// The count label is read as text, so assertions compare strings such as "6".
        /// </summary>
        private string Count => Sm.SalespersonViewsHome_Text_ActivityCount.text;

        /// <summary>
        /// Indexes the active cell views directly and casts them, so a row of another view type
        /// throws InvalidCastException. The tests rely on the feed order: tasks at 0 and 1, calls
        /// k1, k2 and k3 at 2 to 4, and the quote request at 5.
        /// </summary>
        private T Row<T>(int row) where T : EnhancedScrollerCellView => (T)Sm.SalespersonActivityListScroller_Scroller_Controller.scroller.ActiveCellViews[row];

        private static FilterActivitiesStateMachine Filter => FilterActivitiesStateMachine.Instance;

        /// <summary>
        /// Used to return to a state, usually home, between checks. Run lets the state finish
        /// entering.
        /// </summary>
        private void Enter(Aldalix.FiniteStateMachine.State state)
        {
            Sm.ChangeState(state);
            Run();
        }

        [Fact]
        public void HomeListsTheSalespersonsActivitiesAndTheirRowsAct()
        {
            // Six is s1's activities with x1 excluded. The empty-list placeholder stays hidden.
            Assert.Equal(("6", false), (Count, Sm.SalespersonViewsHome_GameObject_NoActivities.activeSelf));
            var task = Row<ActivityRows.CellViewActivityTask>(0);
            // t1 is 50 hours past and not completed, so the late panel shows and the checkmark is
            // off. The customer name comes from cu1's FirstName.
            Assert.Equal(("Measure", "Ann", true, false), (task.TaskDescriptionLabel.text, task.CustomerNameLabel.text, task.LatePanel.activeSelf, task.Checkmark.isOn));
            // The completed t2 is struck through with <s> tags, and cu2's email stands in for its
            // missing first name.
            Assert.Equal(("<s>Samples</s>", "<s>bob@x.y</s>"), (Row<ActivityRows.CellViewActivityTask>(1).TaskDescriptionLabel.text, Row<ActivityRows.CellViewActivityTask>(1).CustomerNameLabel.text));

            // Setting isOn raises the toggle's change event as a user tap would. After Run, the
            // activity is marked completed in Firestore, struck through, and no longer shown as
            // late.
            task.Checkmark.isOn = true;
            Run();
            Assert.True((bool)Firestore["Activity"]["t1"]["IsCompleted"]);
            Assert.Equal(("<s>Measure</s>", false), (Row<ActivityRows.CellViewActivityTask>(0).TaskDescriptionLabel.text, Row<ActivityRows.CellViewActivityTask>(0).LatePanel.activeSelf));

            // Row 5 is the quote request q1. Its action opens the project overview with q1's
            // ProjectId as the only parameter.
            Row<ActivityRows.CellViewActivityAction>(5).ActionButton.onClick.Invoke();
            Assert.Equal((Sm.salespersonProjectOverviewNewState, "p1"), (Sm.GetCurrentState(), Sm.salespersonProjectOverviewNewState.parameters.Single()));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ATaskRowReboundToADoneTaskWritesNothing()
        {
            // Counts completion events, to show that binding a row does not raise one.
            int changes = 0;
            Sm.SalespersonActivityListScroller_Scroller_Controller.OnTaskCompletionStatusChanged.AddListener(_ => changes++);
            // Filtering to Completed leaves only t2. t2 binds to row 0 with the checkmark already
            // on.
            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            Filter.SalespersonFilterActivities_Toggle_Completed.isOn = true;
            Filter.SalespersonFilterActivities_Button_Apply.onClick.Invoke();
            Run();
            // Binding a done task must neither raise the completion event nor write to the
            // database. The missing Timestamp on t2 shows that no write happened.
            Assert.Equal((true, 0), (Row<ActivityRows.CellViewActivityTask>(0).Checkmark.isOn, changes));
            Assert.Null(Firestore["Activity"]["t2"]["Timestamp"]);
        }

        [Fact]
        public void ATaskToggledWhileTheWriteFailsGoesBackAndSaysSo()
        {
            var task = Row<ActivityRows.CellViewActivityTask>(0);
            // Overwrites the backing JSON with an unparseable fragment so that the next write
            // fails.
            File.WriteAllText(FirestoreFile, "{");
            task.Checkmark.isOn = true;
            Run();
            // After the failure the checkmark turns back off, the in-memory activity stays
            // incomplete, and the error popup is shown.
            Assert.Equal((false, false, true), (task.Checkmark.isOn, task.data.activity.IsCompleted, Sm.Popup_ErrorMessagePopup.gameObject.activeSelf));
        }

        [Fact]
        public void CallRowsCountDownOrJoinAndCancelRescheduleAndJoin()
        {
            // Rows 2, 3 and 4 are k1, k2 and k3, in fixture order.
            var (comingUp, ready, expired) = (Row<ActivityRows.CellViewActivityScheduledCall>(2), Row<ActivityRows.CellViewActivityScheduledCall>(3), Row<ActivityRows.CellViewActivityScheduledCall>(4));
            // k1 is 48 hours out, so it shows the coming-up panel with a countdown. The countdown
            // already reads below 48:00 because time has passed since Now.
            Assert.Equal((true, false, "47:59"), (comingUp.PanelComingUp.activeSelf, comingUp.PanelReadyToJoin.activeSelf, comingUp.Countdown.Label.text.Substring(0, 5)));
            // k2 is due now, so it shows the ready panel with Join enabled.
            Assert.Equal((true, true, "Ann"), (ready.PanelReadyToJoin.activeSelf, ready.JoinCallButton.interactable, ready.CustomerNameLabel2.text));
            // k3 is two hours past: it keeps the ready panel, but Join is disabled and the name is
            // struck through.
            Assert.Equal((true, false, "<s>Ann</s>"), (expired.PanelReadyToJoin.activeSelf, expired.JoinCallButton.interactable, expired.CustomerNameLabel2.text));

            // Rescheduling passes the Call object (id c-k1) and the customer id to the schedule
            // state.
            comingUp.RescheduleCallButton.onClick.Invoke();
            Assert.Same(Sm.salespersonScheduleState, Sm.GetCurrentState());
            Assert.Equal(("c-k1", "cu1"), (((Call)Sm.salespersonScheduleState.parameters[0]).Id, Sm.salespersonScheduleState.parameters[1]));

            Enter(Sm.salespersonHomeState);
            // On this popup, Confirm keeps the call and the count stays 6, while Dismiss carries
            // out the cancel.
            Row<ActivityRows.CellViewActivityScheduledCall>(2).CancelCallButton.onClick.Invoke();
            Sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Button_Confirm.onClick.Invoke();
            Run();
            Assert.Equal("6", Count);
            Row<ActivityRows.CellViewActivityScheduledCall>(2).CancelCallButton.onClick.Invoke();
            Sm.Popup_ConfirmationPopup_TitleSubtitleDatetime.Button_Dismiss.onClick.Invoke();
            Run();
            // The cancel drops the count to 5, shows the success popup, and deletes both the call
            // document and its activity.
            Assert.Equal(("5", "Successfully cancelled call"), (Count, Sm.Popup_SuccessMessagePopup.Text_Title.text));
            Assert.Null(Firestore["Call"]["c-k1"]);
            Assert.Null(Firestore["Activity"]["k1"]);

            // With k1 gone, row 2 is now k2. Joining passes its call id and true.
            Row<ActivityRows.CellViewActivityScheduledCall>(2).JoinCallButton.onClick.Invoke();
            Assert.Same(Sm.salespersonCallState, Sm.GetCurrentState());
            Assert.Equal(new object[] { "c-k2", true }, Sm.salespersonCallState.parameters);
        }

        [Theory]
        [InlineData("Completed", "1")]
        [InlineData("Uncompleted", "5")]
        [InlineData("Late", "3")]
        public void FilterStatusesNarrowTheFeed(string status, string count)
        {
            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            Assert.True(Filter.SalespersonFilterActivities_Canvas.enabled);
            ((UnityEngine.UI.Toggle)typeof(FilterActivitiesStateMachine).GetField("SalespersonFilterActivities_Toggle_" + status).GetValue(Filter)).isOn = true;
            Filter.SalespersonFilterActivities_Button_Apply.onClick.Invoke();
            // Apply narrows the count and closes the filter canvas.
            Assert.Equal((count, false), (Count, Filter.SalespersonFilterActivities_Canvas.enabled));
        }

        [Fact]
        public void FilterDatesGoThroughTheDatePickerWithTheEditsKeptAndCancelOrResetApply()
        {
            var picker = SelectDateStateMachine.Instance;
            // Opening the picker hides the filter canvas, and closing it by either button shows
            // the filter again. A null date presses Cancel; any other date is typed in and
            // selected.
            void pick(ButtonSelect select, string date)
            {
                select.Button_Select.onClick.Invoke();
                Assert.Equal((true, false), (picker.SelectDatePopup_Canvas.enabled, Filter.SalespersonFilterActivities_Canvas.enabled));
                picker.SelectDatePopup_InputField_Date.text = date;
                (date == null ? picker.SelectDatePopup_Button_Cancel : picker.SelectDatePopup_Button_Select).onClick.Invoke();
                Assert.Equal((false, true), (picker.SelectDatePopup_Canvas.enabled, Filter.SalespersonFilterActivities_Canvas.enabled));
            }

            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            Filter.SalespersonFilterActivities_Toggle_Uncompleted.isOn = true;
            // Uncompleted activities from yesterday to two days ahead leave the three calls. t1 is
            // before the range and q1 is after it.
            pick(Filter.SalespersonFilterActivities_ButtonSelect_FromDate, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            pick(Filter.SalespersonFilterActivities_ButtonSelect_ToDate, DateTime.Now.AddDays(2).ToString("yyyy-MM-dd"));
            // Cancelling the third pick keeps the earlier To date, which is checked on the next
            // line.
            pick(Filter.SalespersonFilterActivities_ButtonSelect_ToDate, null);
            Assert.Equal((true, DateTimeUtility.GetFormattedDate_Long(DateTime.Now.AddDays(2))), (Filter.SalespersonFilterActivities_Toggle_Uncompleted.isOn, Filter.SalespersonFilterActivities_ButtonSelect_ToDate.Text_Value.text));
            Filter.SalespersonFilterActivities_Button_Apply.onClick.Invoke();
            Assert.Equal("3", Count);

            // Clearing To and ticking Completed, then pressing Cancel, leaves the feed at 3.
            // Reopening shows Completed unticked again, so Cancel discards the unapplied edits.
            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            Filter.SalespersonFilterActivities_ButtonSelect_ToDate.Button_Clear.onClick.Invoke();
            Filter.SalespersonFilterActivities_Toggle_Completed.isOn = true;
            Filter.SalespersonFilterActivities_Button_Cancel.onClick.Invoke();
            Assert.Equal("3", Count);
            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            Assert.False(Filter.SalespersonFilterActivities_Toggle_Completed.isOn);
            Filter.SalespersonFilterActivities_ButtonSelect_FromDate.Button_Clear.onClick.Invoke();
            Filter.SalespersonFilterActivities_Toggle_Uncompleted.isOn = false;
            Filter.SalespersonFilterActivities_Toggle_Completed.isOn = true;
            // Completed only, with no From date, leaves t2 alone.
            Filter.SalespersonFilterActivities_Button_Apply.onClick.Invoke();
            Assert.Equal(("1", false), (Count, Sm.SalespersonViewsHome_GameObject_NoActivities.activeSelf));

            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            // A From date 30 days ahead is past every activity. The count becomes 0 and the empty
            // placeholder shows.
            pick(Filter.SalespersonFilterActivities_ButtonSelect_FromDate, DateTime.Now.AddDays(30).ToString("yyyy-MM-dd"));
            Filter.SalespersonFilterActivities_Button_Apply.onClick.Invoke();
            Assert.Equal(("0", true), (Count, Sm.SalespersonViewsHome_GameObject_NoActivities.activeSelf));
            Sm.SalespersonViewsHome_Button_FilterActivities.onClick.Invoke();
            // Reset brings back all six activities without pressing Apply.
            Filter.SalespersonFilterActivities_Button_Reset.onClick.Invoke();
            Assert.Equal("6", Count);
        }

        [Fact]
        public void IncomingCallRequestPopsTheCallPopupToDismissOrAccept()
        {
            var popup = Sm.Popup_ConfirmationPopup_TitleCall;
            // Writing a call request addressed to s1 makes the call popup appear, titled with the
            // caller's name.
            new CallRequest("c1", "cu1", "s1", "Ann", "p1") { Id = "r1" }.AddOrUpdateDb();
            Run();
            Assert.Equal((true, "Ann"), (popup.gameObject.activeSelf, popup.Text_Title.text));
            popup.Button_Dismiss.onClick.Invoke();
            Run();
            // Dismiss hides the popup and marks the request Dismissed.
            Assert.Equal((false, true), (popup.gameObject.activeSelf, (bool)Firestore["CallRequest"]["r1"]["Dismissed"]));

            new CallRequest("c1", "cu1", "s1", "Ann", "p1") { Id = "r2" }.AddOrUpdateDb();
            Run();
            // Accepting marks the request Accepted and creates a Call under the same id. On that
            // call the customer is the caller and s1 the callee, the reverse of the scheduled
            // calls. It also gets a non-empty AgoraToken.
            popup.Button_Confirm.onClick.Invoke();
            Run();
            Assert.Equal((true, "cu1", "s1"), ((bool)Firestore["CallRequest"]["r2"]["Accepted"], (string)Firestore["Call"]["r2"]["CallerId"], (string)Firestore["Call"]["r2"]["CalleeId"]));
            Assert.NotEmpty((string)Firestore["Call"]["r2"]["AgoraToken"]);
            Assert.Same(Sm.salespersonCallState, Sm.GetCurrentState());
            // The call state receives the call id, true, and the request's project.
            Assert.Equal(new object[] { "r2", true, "p1" }, Sm.salespersonCallState.parameters);

            // The app is still in the call state, so accepting a third request fails with an error
            // and marks that request Dismissed.
            new CallRequest("c1", "cu1", "s1", "Ann", "p1") { Id = "r3" }.AddOrUpdateDb();
            Run();
            popup.Button_Confirm.onClick.Invoke();
            Run();
            Assert.Equal(("Could not accept call. You are already on a call.", true), (Sm.Popup_ErrorMessagePopup.Text_Title.text, (bool)Firestore["CallRequest"]["r3"]["Dismissed"]));
        }

        [Fact]
        public void MenuAndHomeButtonsEnterTheirStatesAndTheBadgeFollowsUnreadMessages()
        {
            var counter = Sm.SalespersonViewsMain_Label_MessagesCounter;
            // The badge's parent object holds the counter. The unread m1 shows it with "1".
            Assert.Equal((true, "1"), (counter.transform.parent.gameObject.activeSelf, counter.text));
            // Adding s1 to m1's viewers leaves nothing unread, and the badge hides.
            new Message { Id = "m1", ReceiverId = "s1", Viewers = new List<string> { "s1" } }.AddOrUpdateDb();
            Run();
            Assert.False(counter.transform.parent.gameObject.activeSelf);

            var buttons = new (UnityEngine.UI.Button, Aldalix.FiniteStateMachine.State)[]
            {
                (Sm.SalespersonViewsMain_Button_Projects, Sm.salespersonProjectsState), (Sm.SalespersonViewsMain_Button_Chat, Sm.salespersonChatListState),
                (Sm.SalespersonViewsMain_Button_Clients, Sm.salespersonClientsState), (Sm.SalespersonViewsMain_Button_Team, Sm.salespersonTeamListState),
                (Sm.SalespersonViewsHome_Button_CreateNewActivity, Sm.salespersonCreateActivityState), (Sm.SalespersonViewsHome_Button_Measure, Sm.ARInstantMeasurementState),
                (Sm.SalespersonViewsHome_Button_Settings, Sm.salespersonUserSettingsState)
            };
            // Each button must enter its own state. Going back home between presses puts every
            // button under test back on the home screen.
            foreach (var (button, state) in buttons)
            {
                button.onClick.Invoke();
                Assert.Same(state, Sm.GetCurrentState());
                Enter(Sm.salespersonHomeState);
            }
            Sm.SalespersonViewsMain_Button_Team.onClick.Invoke();
            Sm.SalespersonViewsMain_Button_Home.onClick.Invoke();
            Assert.Same(Sm.salespersonHomeState, Sm.GetCurrentState());
            // An Admin role sends Settings to the admin settings state instead of the user
            // settings state.
            Sm.AuthManager.User.UserRole = User.UserRoles.Admin;
            Sm.SalespersonViewsHome_Button_Settings.onClick.Invoke();
            Assert.Same(Sm.salespersonAdminSettingsState, Sm.GetCurrentState());
        }

        [Fact]
        public void TeamListShowsTheCompanysSalespeopleAndAdminButtonsAndTheOverviewCounts()
        {
            Enter(Sm.salespersonTeamListState);
            var rows = Sm.TeamListScroller_Scroller_Controller.scroller.ActiveCellViews.Select(c => ((TeamListScroller.CellView)c).nameLabel.text);
            // Only the two salespeople of c1 are listed. The customers cu1 and cu2 are left out.
            Assert.Equal(new[] { "Sam", "Ada" }, rows);
            // A regular user sees neither the add-member button nor the invitations button.
            Assert.Equal((false, false, false), (Sm.SalespersonViewsTeamList_GameObject_NoMembersLabel.activeSelf, Sm.SalespersonViewsTeamList_Button_AddTeamMember.gameObject.activeSelf, Sm.SalespersonViewsTeamList_Button_Invitations.gameObject.activeSelf));

            Sm.AuthManager.User.UserRole = User.UserRoles.Admin;
            Enter(Sm.salespersonTeamListState);
            Assert.Equal((true, true), (Sm.SalespersonViewsTeamList_Button_AddTeamMember.gameObject.activeSelf, Sm.SalespersonViewsTeamList_Button_Invitations.gameObject.activeSelf));
            Sm.SalespersonViewsTeamList_Button_Invitations.onClick.Invoke();
            // Invitations opens with the current user's id and the Salesperson user type.
            Assert.Equal(new object[] { "s1", User.UserTypes.Salesperson }, Sm.salespersonInvitationsState.parameters);
            Enter(Sm.salespersonTeamListState);
            Sm.SalespersonViewsTeamList_Button_AddTeamMember.onClick.Invoke();
            Assert.Same(Sm.sendInvitesEmailListState, Sm.GetCurrentState());

            Enter(Sm.salespersonTeamState);
            // The team overview counts two members and one project, and the loading screen is
            // hidden once it is filled.
            Assert.Equal(("2", "1", false), (Sm.SalespersonViewsTeam_TeamCounter.text, Sm.SalespersonViewsTeam_ProjectCounter.text, AppManager.instance.LoadingScreen.activeSelf));

            Sm.AuthManager.User.CompanyId = "c2";
            Enter(Sm.salespersonTeamListState);
            // Company c2 has no users, so the no-members label shows and no rows are built.
            Assert.Equal((true, 0), (Sm.SalespersonViewsTeamList_GameObject_NoMembersLabel.activeSelf, Sm.TeamListScroller_Scroller_Controller.scroller.ActiveCellViews.Count));
        }

        [Fact]
        public void AvailabilityRowsDeleteAndEditAndProjectRowsShowAndReportTaps()
        {
            var schedules = new List<Schedule> { new Schedule { Id = "w1", Description = "Weekdays" }, new Schedule { Id = "w2", Description = "Weekends" } };
            // Loads the availability scroller on its own, outside the home scene.
            var availability = Engine.LoadScene<SalespersonAvailabilityListScroller.ScrollerController>(typeof(SalespersonAvailabilityListScroller.ScrollerController))[0];
            Run();
            Schedule deleted = null;
            // w1 is the user's active schedule, so its row hides the delete button. The delete
            // callback receives the schedule that was tapped.
            availability.SetList(schedules, new User { ActiveSchedule = new Schedule { Id = "w1" } }, s => deleted = s);
            var cells = availability.scroller.ActiveCellViews.Cast<SalespersonAvailabilityListScroller.CellView>().ToList();
            Assert.Equal(new[] { ("Weekdays", false), ("Weekends", true) }, cells.Select(c => (c.label.text, c.delete.gameObject.activeSelf)));
            cells[1].delete.onClick.Invoke();
            cells[1].edit.onClick.Invoke();
            // Edit enters the edit state with the row index, 1, as its only parameter.
            Assert.Equal((schedules[1], Sm.salespersonEditAvailabilityScheduleState, 1), (deleted, Sm.GetCurrentState(), Sm.salespersonEditAvailabilityScheduleState.parameters.Single()));

            var clientProjects = Engine.LoadScene<SalespersonClientProjectsScroller.ScrollerController>(typeof(SalespersonClientProjectsScroller.ScrollerController))[0];
            // Client project rows keep the order of the list passed in.
            clientProjects.SetList(new List<Project> { new Project("p1") { Name = "Kitchen" }, new Project("p2") { Name = "Bath" } });
            Assert.Equal(new[] { "Kitchen", "Bath" }, clientProjects.scroller.ActiveCellViews.Select(c => ((SalespersonClientProjectsScroller.CellView)c).projectName.text));

            var row = Engine.LoadScene<ProjectListScroller.CellView>(typeof(ProjectListScroller.CellView))[0];
            ProjectListScroller.Data tapped = null;
            var data = new ProjectListScroller.Data(new Project("p1") { Name = "Kitchen", IsArchived = true });
            // The tap callback receives the same Data instance that was bound. An archived project
            // shows the archived icon.
            row.SetData(data, d => tapped = d);
            row.buttonMain.onClick.Invoke();
            Assert.Equal(("Kitchen", true, data), (row.projectName.text, row.archivedIcon.activeSelf, tapped));
        }
    }
}
