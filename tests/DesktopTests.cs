/*
 * Covers the admin screens of the desktop app: company settings and their editors, team member
 * profiles, call requests, customer reassignment, invitations, registration, the product list,
 * archived profiles, the company picker and the activity list. Each test calls Start to write the
 * auth, preferences and Firestore files, build the state machine and run it to the first state.
 * Tests then change state, click and edit fields, and check both the UI and the stored data.
 * Several tests replace the store file with unparseable text to force a failure, then check that
 * the screen returns or stays with the loading screen hidden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App;
using Desktop;
using EnhancedUI.EnhancedScroller;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class DesktopTests : Scene
    {
        /// <summary>
        /// Set by Start; every test must call Start first.
        /// </summary>
        private DesktopStateMachine Dsm;

        /// <summary>The remembered admin a1 of company c1 (salespeople s1, s2; customer cu of s1; two products; a project), in the README's format.</summary>
        private void Start(bool archived = false)
        {
            Write("firebase/auth.json", new { Accounts = new[] { new { Uid = "a1", Email = "ada@acme.com", Password = "secret", Verified = true } }, SignedIn = "a1" });
            Write("playerprefs.json", new { RememberUserCredentials = 1 });
            Write("firebase/firestore.json", new
            {
                User = new Dictionary<string, object>
                {
                    ["a1"] = new { Email = "ada@acme.com", FirstName = "Ada", UserType = "Salesperson", UserRole = "Admin", CompanyId = "c1", IsArchived = archived },
                    ["s1"] = new { Email = "sam@acme.com", FirstName = "Sam", LastName = "Seller", UserType = "Salesperson", UserRole = "Regular", CompanyId = "c1", PhoneNumber = new { CountryCode = "+1", Number = "555" }, AssociatedUserId = "a1" },
                    ["s2"] = new { Email = "sue@acme.com", FirstName = "Sue", UserType = "Salesperson", CompanyId = "c1" },
                    ["cu"] = new { Email = "carl@home.com", UserType = "Customer", CompanyId = "c1", AssociatedUserId = "s1" }
                },
                Company = new { c1 = new { Name = "Acme", ShowCalls = true, AutoLogoutTime = "Minutes30", AllowedProjectOverviewCta = 1 } },
                Product = new { p1 = new { Name = "Cabinet", CompanyId = "c1" }, p2 = new { Name = "Blind", CompanyId = "c1" }, p3 = new { Name = "Other", CompanyId = "c2" } },
                Project = new { p1 = new { Name = "Kitchen", CompanyId = "c1" } }
            });
            Dsm = Player.SceneSetup.Desktop(DataDirectory);
            Run();
        }

        /// <summary>
        /// Casts every active row to T, so a scroller holding rows of another type throws.
        /// </summary>
        private static List<T> Rows<T>(EnhancedScroller scroller) => scroller.ActiveCellViews.Cast<T>().ToList();

        [Fact]
        public void CompanySettingsShowTheCompanyAndItsEditorsSaveTheChoice()
        {
            Start();
            // A signed-in admin who is not archived lands on the salesperson home state.
            Assert.Same(Dsm.salespersonHomeState, Dsm.GetCurrentState());
            Dsm.ChangeState(Dsm.adminCompanySettingsState);
            Run();
            Assert.Equal(("Schedule a call", "Request Quote", "30 min of inactivity"), (Dsm.AdminCompanySettings_HomeCTA_Label.text, Dsm.AdminCompanySettings_ProjectCTA_Label.text, Dsm.AdminCompanySettings_AutoLogout_Label.text));
            // The project CTA button opens its own settings state, and Back returns to company
            // settings.
            Click(Dsm.AdminCompanySettings_ProjectCTA_Button);
            Assert.Same(Dsm.adminProjectOverviewCTASettings, Dsm.GetCurrentState());
            Dsm.Back();
            Run();

            Click(Dsm.AdminCompanySettings_HomeCTA_Button);
            Assert.Equal((true, false), (Dsm.AdminHomeScreenCTAState_CallToggle.isOn, Dsm.AdminHomeScreenCTAState_ProjectToggle.isOn));
            // Switching the home CTA to projects saves ShowCalls as false and relabels the
            // setting.
            Dsm.AdminHomeScreenCTAState_ProjectToggle.isOn = true;
            Click(Dsm.AdminHomeScreenCTAState_SaveButton);
            Assert.Equal((Dsm.adminCompanySettingsState, "Create new project", false), (Dsm.GetCurrentState(), Dsm.AdminCompanySettings_HomeCTA_Label.text, (bool)Firestore["Company"]["c1"]["ShowCalls"]));

            Click(Dsm.AdminCompanySettings_AutoLogout_Button);
            Assert.True(Dsm.AdminAutoLogoutSettings_30MinToggle.isOn);
            Dsm.AdminAutoLogoutSettings_15MinToggle.isOn = true;
            Click(Dsm.AdminAutoLogoutSettings_SaveButton);
            Assert.Equal((Dsm.adminCompanySettingsState, "15 min of inactivity", "Minutes15"), (Dsm.GetCurrentState(), Dsm.AdminCompanySettings_AutoLogout_Label.text, (string)Firestore["Company"]["c1"]["AutoLogoutTime"]));
            // Runs for 920 seconds, just past the new 15-minute limit of 900 seconds, with no
            // input. The user must be signed out and sent to the home state.
            Engine.Run(15 * 60 + 20, 10f);
            Assert.Equal((Dsm.homeState, null), (Dsm.GetCurrentState(), Dsm.AuthManager.User));
        }

        [Fact]
        public void AutoLogoutSettingsWithoutTheCompanyGoBackUnblocked()
        {
            Start();
            // An unknown company id means the settings state cannot find the company. It must
            // return home with an error and the loading screen hidden.
            Dsm.AuthManager.User.CompanyId = "none";
            Dsm.ChangeState(Dsm.adminAutoLogoutSettingsState);
            Run();
            Assert.Equal((Dsm.salespersonHomeState, "Could not find company", false), (Dsm.GetCurrentState(), Shown(Dsm.Popup_ErrorMessagePopup), Dsm.AppManager.LoadingScreen.activeSelf));

            Dsm.Popup_ErrorMessagePopup.gameObject.SetActive(false);
            // A single brace cannot be parsed, so every later read of the store fails, yet each
            // settings state must still return home with an error.
            File.WriteAllText(FirestoreFile, "{");
            Dsm.ChangeState(Dsm.adminAutoLogoutSettingsState);
            Run();
            Assert.Equal((Dsm.salespersonHomeState, false), (Dsm.GetCurrentState(), Dsm.AppManager.LoadingScreen.activeSelf));
            Assert.NotNull(Shown(Dsm.Popup_ErrorMessagePopup));
            foreach (var settings in new Aldalix.FiniteStateMachine.State[] { Dsm.adminCompanySettingsState, Dsm.adminCompanyHomeCtaState })
            {
                // Hidden before each try so the NotNull check reflects this state's error, not the
                // previous one.
                Dsm.Popup_ErrorMessagePopup.gameObject.SetActive(false);
                Dsm.ChangeState(settings);
                Run();
                Assert.Equal(Dsm.salespersonHomeState, Dsm.GetCurrentState());
                Assert.NotNull(Shown(Dsm.Popup_ErrorMessagePopup));
            }
        }

        [Fact]
        public void TeamProfileShowsTheSalespersonArchivesRestoresEmailsAndChats()
        {
            Start();
            Dsm.ChangeState(Dsm.adminTeamProfileState, "s1");
            Run();
            // The name joins first and last name, the phone joins country code and number with a
            // space, and the role is shown as stored.
            Assert.Equal(("Sam Seller", "sam@acme.com", "+1 555", "Regular"), (Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonName.text, Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonEmail.text, Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Text_SalespersonPhoneNumber.text, Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Text_UserType.text));
            var archive = Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Archive;
            var restore = Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Restore;
            // An active member shows archive, not restore.
            Assert.Equal((true, false), (archive.gameObject.activeSelf, restore.gameObject.activeSelf));

            // Archiving is confirmed in the reverted-colors popup. It saves IsArchived, swaps the
            // two buttons, and disables calling the archived member.
            Click(archive);
            Click(Dsm.Popup_ConfirmationPopup_Title_ColorsReverted.Button_Confirm);
            Assert.Equal((true, false, true), ((bool)Firestore["User"]["s1"]["IsArchived"], archive.gameObject.activeSelf, restore.gameObject.activeSelf));
            Assert.False(Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_CallViaApp.interactable);
            Click(restore);
            Click(Dsm.Popup_ConfirmationPopup_Title.Button_Confirm);
            // Restoring is confirmed in the plain popup and must leave the loading screen hidden.
            Assert.Equal((false, true, false), ((bool)Firestore["User"]["s1"]["IsArchived"], archive.gameObject.activeSelf, Dsm.AppManager.LoadingScreen.activeSelf));

            // Email opens a mailto link for the member, and chat enters the chat state with the
            // member's id as its only parameter.
            Click(Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_Email);
            Assert.Equal("mailto:sam@acme.com", Application.OpenedUrls.Last());
            Click(Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_GoToChat);
            Assert.Equal((Dsm.salespersonChatState, "s1"), (Dsm.GetCurrentState(), Dsm.salespersonChatState.parameters.Single()));

            // On the admin's own profile, archive is hidden and chat is disabled.
            Dsm.ChangeState(Dsm.adminTeamProfileState, "a1");
            Run();
            Assert.Equal((false, false), (archive.gameObject.activeSelf, Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_GoToChat.interactable));
        }

        [Fact]
        public void TeamProfileThatCannotLoadGoesBackUnblocked()
        {
            Start();
            // With the store unreadable the profile cannot load, so the state must go back home
            // with the loading screen hidden.
            File.WriteAllText(FirestoreFile, "{");
            Dsm.ChangeState(Dsm.adminTeamProfileState, "s1");
            Run();
            Assert.Equal((Dsm.salespersonHomeState, false), (Dsm.GetCurrentState(), Dsm.AppManager.LoadingScreen.activeSelf));
        }

        [Fact]
        public void CallViaAppSendsTheRequestAndFollowsIt()
        {
            Start();
            Dsm.ChangeState(Dsm.adminTeamProfileState, "s1");
            Run();
            // Kept in a variable because the same popup object serves all three calls below.
            var popup = Dsm.SalespersonViewsClients_ConfirmationPopup_CallRequest;
            // Clicks call and checks that the single request holds caller, callee and caller name,
            // and that the popup shows the callee's name. Returns the request's document id.
            // Single fails if an earlier request was left in the store.
            string Call()
            {
                Click(Dsm.SalespersonViewsAdminTeamMembersProfileInformation_Button_CallViaApp);
                var request = ((JObject)Firestore["CallRequest"]).Properties().Single();
                Assert.Equal(("a1", "s1", "Ada", true, "Sam Seller"), ((string)request.Value["CallerId"], (string)request.Value["CalleeId"], (string)request.Value["CallerFullName"], popup.gameObject.activeSelf, popup.Text_Title.text));
                return request.Name;
            }
            // Sets one boolean on the request as the callee's side would, then runs so the
            // caller's screen reacts.
            void Answer(string id, string field)
            {
                new CallRequest(id).UpdatePropertiesFromDb(new Dictionary<string, object> { { field, true } });
                Run();
            }

            Call();
            // Dismissing from the caller's side deletes the request.
            Click(popup.Button_Dismiss);
            Assert.Empty((JObject)Firestore["CallRequest"]);

            // A dismissal by the callee closes the popup, shows an error and deletes the request,
            // so the next Call again finds exactly one.
            Answer(Call(), "Dismissed");
            Assert.Equal((false, "You call was dismissed by the customer", 0), (popup.gameObject.activeSelf, Shown(Dsm.Popup_ErrorMessagePopup), ((JObject)Firestore["CallRequest"]).Count));

            string id = Call();
            // Acceptance enters the call state with the request id and true as its parameters, and
            // the popup closes.
            Answer(id, "Accepted");
            Assert.Equal((Dsm.salespersonCallState, false), (Dsm.GetCurrentState(), popup.gameObject.activeSelf));
            Assert.Equal(new object[] { id, true }, Dsm.salespersonCallState.parameters);
        }

        [Fact]
        public void ReassigningACustomerSavesTheChosenSalespersonThroughTheFunction()
        {
            Start();
            // The customer's id is the state parameter. The rows list the company's three
            // salespeople with the currently assigned one selected.
            Dsm.ChangeState(Dsm.adminChangeAssignedTeamMemberState, "cu");
            Run();
            var rows = Rows<TeamMemberCellView>(Dsm.SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController.scroller);
            Assert.Equal("<b>carl@home.com</b> is assigned to", Dsm.SalespersonViewsAdminChangeAssignedTeamMember_Text_CustomerName.text);
            Assert.Equal(new[] { ("Ada", false), ("Sam Seller", true), ("Sue", false) }, rows.Select(r => (r.Text_Name.text, r.Selected.activeSelf)));

            // Selecting a row moves the single selection mark, so the rows are fetched again after
            // the click. Saving then stores s2 as the customer's associated user and hides the
            // loading screen.
            Click(rows[2].Button_Select);
            rows = Rows<TeamMemberCellView>(Dsm.SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController.scroller);
            Assert.Equal(new[] { false, false, true }, rows.Select(r => r.Selected.activeSelf));
            Click(Dsm.SalespersonViewsAdminChangeAssignedTeamMember_Button_SaveChanges);
            Assert.Equal(("s2", false), ((string)Firestore["User"]["cu"]["AssociatedUserId"], Dsm.AppManager.LoadingScreen.activeSelf));
        }

        [Fact]
        public void SavingWithoutPickingASalespersonKeepsTheAssignedOne()
        {
            Start();
            var save = Dsm.SalespersonViewsAdminChangeAssignedTeamMember_Button_SaveChanges;
            Dsm.ChangeState(Dsm.adminChangeAssignedTeamMemberState, "cu");
            Run();
            // Save is clicked with no pick on the first visit, then s2 is picked and the screen is
            // left by Back. On return the earlier pick must be forgotten, so Save keeps s1.
            Click(save);
            Click(Rows<TeamMemberCellView>(Dsm.SalespersonViewsAdminChangeAssignedTeamMember_ScrollerController.scroller)[2].Button_Select);
            Click(Dsm.SalespersonViewsAdminChangeAssignedTeamMember_Button_Back);

            Dsm.ChangeState(Dsm.adminChangeAssignedTeamMemberState, "cu");
            Run();
            Click(save);
            Assert.Equal(("s1", false), ((string)Firestore["User"]["cu"]["AssociatedUserId"], Dsm.AppManager.LoadingScreen.activeSelf));
        }

        [Fact]
        public void InvitesFlagEachBadRowAndSendNothingUntilAllPass()
        {
            Start();
            Dsm.ChangeState(Dsm.sendInvitesState);
            Run();
            var list = Dsm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController;
            var add = Dsm.SalespersonViewsSendInvitesEmailListState_Button_AddInvite;
            // One row exists on entry, so nine adds reach ten, the count at which the add button
            // is disabled.
            for (int i = 0; i < 9; i++) Click(add);
            Assert.Equal((10, false), (list.GetData().Count, add.interactable));
            Click(Dsm.SalespersonViewsSendInvitesEmailListState_Button_Back);
            // Re-entering resets the list to one row and enables add again.
            Dsm.ChangeState(Dsm.sendInvitesState);
            Run();
            Assert.Equal((1, true), (list.GetData().Count, add.interactable));
            for (int i = 0; i < 9; i++) Click(add);
            // Deleting five of the ten rows leaves five, below the limit, so add is enabled again.
            for (int i = 0; i < 5; i++) Click(Rows<EmailScroller.CellView>(list.scroller)[0].Button_Delete);
            Assert.Equal((5, true), (list.GetData().Count, add.interactable));

            var rows = Rows<EmailScroller.CellView>(list.scroller);
            // One value per warning: empty, malformed, the admin's own address in other case, an
            // existing member with a leading space and other case, and a valid new address. Case
            // and surrounding spaces must not hide a match.
            string[] typed = { "", "bad", "Ada@acme.com", " SAM@acme.com", "new@x.com" };
            for (int i = 0; i < 5; i++) rows[i].InputField_Email.text = typed[i];
            Click(Dsm.SalespersonViewsSendInvitesEmailListState_Button_SendInvites);
            Assert.Equal(new[] { "Please, add the email to proceed", "Email is invalid", "Admins can’t invite themselves to be salespeople", "Email is part of your company", null },
                rows.Select(r => r.Text_Warning.gameObject.activeSelf ? r.Text_Warning.text : null));
            // One bad row blocks the whole send: no Invitation collection is written and the
            // loading screen is hidden.
            Assert.Null(Firestore["Invitation"]);
            Assert.False(Dsm.AppManager.LoadingScreen.activeSelf);

            // Deleting the first four rows leaves only the valid address, which is then sent.
            for (int i = 0; i < 4; i++) Click(Rows<EmailScroller.CellView>(list.scroller)[0].Button_Delete);
            Click(Dsm.SalespersonViewsSendInvitesEmailListState_Button_SendInvites);
            // The invitation records the invitee, the inviter and their company, and the
            // Salesperson type with the Regular role.
            var invitation = ((JObject)Firestore["Invitation"]).Properties().Single().Value;
            Assert.Equal(("new@x.com", "a1", "c1", "Salesperson", "Regular"), ((string)invitation["InviteeEmail"], (string)invitation["InviterId"], (string)invitation["InviterCompanyId"], (string)invitation["InviteeUserType"], (string)invitation["InviteeUserRole"]));
            Assert.Equal((Dsm.salespersonHomeState, "Invitations have been sent"), (Dsm.GetCurrentState(), Shown(Dsm.Popup_SuccessMessagePopup)));
        }

        [Fact]
        public void InvitesWhoseCheckOrWriteFailsFlagTheRowAndStay()
        {
            Start();
            Dsm.ChangeState(Dsm.sendInvitesState);
            Run();
            var send = Dsm.SalespersonViewsSendInvitesEmailListState_Button_SendInvites;
            var row = Rows<EmailScroller.CellView>(Dsm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController.scroller)[0];
            row.InputField_Email.text = "new@x.com";
            // The good data is kept so the store can be restored for the second attempt.
            string data = File.ReadAllText(FirestoreFile);
            File.WriteAllText(FirestoreFile, "{");
            // Invoked directly and run for only 0.3 seconds. With the store broken, the step
            // before writing fails, flags the row and hides the loading screen.
            send.onClick.Invoke();
            Run(0.3f);
            Assert.Equal((true, false), (row.Text_Warning.gameObject.activeSelf, Dsm.AppManager.LoadingScreen.activeSelf));

            File.WriteAllText(FirestoreFile, data);
            row.InputField_Email.text = "new@x.com";
            send.onClick.Invoke();
            // One short frame lets the send start on the restored store. The store is then broken
            // again before the rest runs, so the state must stay, no success popup may show, and
            // the row stays flagged.
            Engine.Frame(0.02f);
            File.WriteAllText(FirestoreFile, "{");
            Run();
            Assert.Equal((Dsm.sendInvitesState, null, true), (Dsm.GetCurrentState(), Shown(Dsm.Popup_SuccessMessagePopup), row.Text_Warning.gameObject.activeSelf));
        }

        [Fact]
        public void RegistrationSavesTheUserAndCompanyThenTheSentInvitesLeadHome()
        {
            Start();
            // The phone is put on the signed-in user so the saved record can be checked for it;
            // only the last name and company fields are typed below.
            Dsm.AuthManager.User.PhoneNumber = new PhoneNumber { CountryCode = "+44", Number = "2079" };
            Dsm.ChangeState(Dsm.adminPersonalInformationState);
            Dsm.SalespersonRegisterInformation_InputField_Lastname.text = "Lovelace";
            // With the company name still empty, Continue must stay on the form and ask for the
            // profile information.
            Click(Dsm.SalespersonRegisterInformation_Button_Continue);
            Assert.Equal((Dsm.adminPersonalInformationState, "Fill in your profile information"), (Dsm.GetCurrentState(), Shown(Dsm.Popup_ErrorMessagePopup)));

            Dsm.SalespersonRegisterInformation_InputField_CompanyName.text = "Acme Corp";
            // A complete form saves the user's names and phone and renames the company. It then
            // moves to invites, with the side menu showing the new name.
            Click(Dsm.SalespersonRegisterInformation_Button_Continue);
            var user = Firestore["User"]["a1"];
            Assert.Equal(("Ada", "Lovelace", "+44", "2079", "Acme Corp"), ((string)user["FirstName"], (string)user["LastName"], (string)user["PhoneNumber"]["CountryCode"], (string)user["PhoneNumber"]["Number"], (string)Firestore["Company"]["c1"]["Name"]));
            Assert.Equal((Dsm.sendInvitesState, "Acme Corp"), (Dsm.GetCurrentState(), Dsm.SideMenu.Text_CompanyName.text));

            Rows<EmailScroller.CellView>(Dsm.SalespersonViewsSendInvitesEmailListState_EmailScrollerController.scroller)[0].InputField_Email.text = "new@x.com";
            Click(Dsm.SalespersonViewsSendInvitesEmailListState_Button_SendInvites);
            // After registration, sending invites leads to the invitations-sent screen, whose
            // button goes home with true as the only parameter.
            Assert.Equal((Dsm.invitationsSentState, true), (Dsm.GetCurrentState(), Dsm.SalespersonViewsInvitationsSentState_Canvas.enabled));
            Click(Dsm.SalespersonViewsInvitationsSentState_Button_GoToHomepage);
            Assert.Equal((Dsm.salespersonHomeState, true), (Dsm.GetCurrentState(), Dsm.salespersonHomeState.parameters.Single()));
        }

        [Fact]
        public void RegistrationThatCannotLoadTheCompanyShowsTheErrorAndStays()
        {
            Start();
            Dsm.ChangeState(Dsm.adminPersonalInformationState);
            Dsm.SalespersonRegisterInformation_InputField_Lastname.text = "Lovelace";
            Dsm.SalespersonRegisterInformation_InputField_CompanyName.text = "Acme Corp";
            // The store is broken only after the fields are filled. Continue must stay on the form
            // with an error and the loading screen hidden.
            File.WriteAllText(FirestoreFile, "{");
            Click(Dsm.SalespersonRegisterInformation_Button_Continue);
            Assert.Equal((Dsm.adminPersonalInformationState, false), (Dsm.GetCurrentState(), Dsm.AppManager.LoadingScreen.activeSelf));
            Assert.NotNull(Shown(Dsm.Popup_ErrorMessagePopup));
        }

        [Fact]
        public void ProductListShowsTheCompanyProductsOrNoneAndAddEntersItsState()
        {
            Start();
            Dsm.ChangeState(Dsm.adminProductsState);
            Run();
            // Only c1's products, in stored order; the c2 product is left out and the none label
            // is hidden.
            Assert.Equal(new[] { "Cabinet", "Blind" }, Rows<AdminProductListScroller.CellView>(Dsm.AdminProductListScroller_Scroller_Controller.scroller).Select(r => r.Text_Name.text));
            Assert.False(Dsm.SalespersonViewsAdminProductsPanel_Label_None.gameObject.activeSelf);
            Click(Dsm.SalespersonViewsAdminProductsPanel_Button_AddProduct);
            Assert.Same(Dsm.salespersonAdminAddEditProductsState, Dsm.GetCurrentState());

            // A user whose company matches no product gets no rows and the none label.
            Dsm.AuthManager.SetUser(new User("x") { CompanyId = "none" });
            Dsm.ChangeState(Dsm.adminProductsState);
            Run();
            Assert.Equal((0, true), (Dsm.AdminProductListScroller_Scroller_Controller.scroller.ActiveCellViews.Count, Dsm.SalespersonViewsAdminProductsPanel_Label_None.gameObject.activeSelf));
        }

        [Fact]
        public void ArchivedProfileGetsTheNoticeAndPickingAProfileSignsInAsIt()
        {
            Start(archived: true);
            // An archived admin opens on the archived notice showing the support address, and the
            // back button goes to the home state.
            Assert.Equal((Dsm.archivedNotificationState, "support@helpdesk.example"), (Dsm.GetCurrentState(), Dsm.ArchivedNotification_Email_Text.text));
            Click(Dsm.MainBackButton);
            Assert.Same(Dsm.homeState, Dsm.GetCurrentState());

            // The company picker is loaded as its own scene and run once before its list is
            // filled.
            var picker = Engine.LoadScene<DesktopCompaniesScrollerController>(typeof(DesktopCompaniesScrollerController))[0];
            Run();
            var company = new Company("c1") { Name = "Acme" };
            // The first profile is archived and associated with a1, and the second is active. Both
            // rows show the company name, and the first row uses the storage manager's default
            // icon.
            picker.SetList(new List<(User, Company)> { (new User("s1") { AssociatedUserId = "a1", IsArchived = true }, company), (new User("s2") { CompanyId = "c1" }, company) });
            var rows = Rows<CompanyCellView>(picker.GetComponentInChildren<EnhancedScroller>());
            Assert.Equal(new[] { "Acme", "Acme" }, rows.Select(r => r.Text_CompanyName.text));
            Assert.Same(Dsm.StorageManager.DefaultIcon, rows[0].Image_Icon.texture);

            // Picking the archived profile shows the notice with the associated admin's email.
            // Picking the active one signs in as s2 and goes home.
            Click(rows[0].Button);
            Assert.Equal((Dsm.archivedNotificationState, "ada@acme.com"), (Dsm.GetCurrentState(), Dsm.ArchivedNotification_Email_Text.text));
            Click(rows[1].Button);
            Assert.Equal((Dsm.salespersonHomeState, "s2"), (Dsm.GetCurrentState(), Dsm.AuthManager.User.Id));
        }

        [Fact]
        public void CompanyPickerFilledBeforeItStartsKeepsItsRows()
        {
            Start();
            var picker = Engine.LoadScene<DesktopCompaniesScrollerController>(typeof(DesktopCompaniesScrollerController))[0];
            // SetList is called before Run, so the rows given before the picker starts must
            // survive its start-up and still count as one cell.
            picker.SetList(new List<(User, Company)> { (new User("s2") { CompanyId = "c1" }, new Company("c1") { Name = "Acme" }) });
            Run();
            Assert.Equal(1, picker.GetNumberOfCells());
        }

        [Fact]
        public void ActivityListShowsTaskCallAndQuoteRows()
        {
            Start();
            var list = Engine.LoadScene<ActivityScrollerControllerDesktop>(typeof(ActivityScrollerControllerDesktop))[0];
            // The three row prefabs are supplied by hand, one each for task, scheduled-call and
            // action rows.
            list.CellViewPrefabs = new List<CellViewActivityDesktop> { Player.SceneSetup.Prefab<CellViewActivityTaskDesktop>(), Player.SceneSetup.Prefab<CellViewActivityScheduledCallDesktop>(), Player.SceneSetup.Prefab<CellViewActivityActionDesktop>() };
            Run();
            // The call document k1 is saved with a time two hours in the past, while its activity
            // row is scheduled two days ahead. The row is expected struck through, showing ready
            // to join, with join disabled.
            var call = new Call("k1") { ScheduledDateTime = DateTime.UtcNow.AddHours(-2) };
            call.AddOrUpdateDb();
            var customer = new User("cu") { FirstName = "Carl" };
            var task = new Activity("Measure", ActivityTypes.TASK, "c1", "cu", "a1", null, null, DateTime.UtcNow.AddHours(-1));
            var quote = new Activity("Quote", ActivityTypes.QUOTE_REQUEST, "c1", "cu", "a1", "p1", null, DateTime.UtcNow);
            // The last activity names a customer missing from the users list, so its row shows the
            // not-found error.
            list.SetList(new List<Activity> { task, new Activity("Call", ActivityTypes.CALLSCHEDULED, "c1", "cu", "a1", null, "k1", DateTime.UtcNow.AddDays(2)), quote, new Activity("Lost", ActivityTypes.TASK, "c1", "gone", "a1", null, null, DateTime.UtcNow) }, new List<User> { customer });
            Run();

            var rows = list.scroller.ActiveCellViews;
            var taskRow = (CellViewActivityTaskDesktop)rows[0];
            // The task was due an hour ago, so its late panel shows.
            Assert.Equal(("Measure", "Carl", true), (taskRow.TaskDescriptionLabel.text, taskRow.CustomerNameLabel.text, taskRow.LatePanel.activeSelf));
            var callRow = (CellViewActivityScheduledCallDesktop)rows[1];
            Assert.Equal(("<s>Call with <b>Carl</b></s>", true, false), (callRow.CustomerNameLabel2.text, callRow.PanelReadyToJoin.activeSelf, callRow.JoinCallButton.interactable));
            Assert.Equal("Quote", ((CellViewActivityActionDesktop)rows[2]).TaskDescriptionLabel.text);
            Assert.Equal("Could not find customer", ((CellViewActivityDesktop)rows[3]).LoadedErrorPanelMessage.text);

            var completed = new List<bool>();
            list.OnTaskCompletionStatusChanged.AddListener(completed.Add);
            // Checking the task raises the completion event once and saves IsCompleted as true.
            taskRow.Checkmark.isOn = true;
            Run();
            Assert.Equal((true, true), (completed.Single(), (bool)Firestore["Activity"][task.Id]["IsCompleted"]));
            var data = File.ReadAllText(FirestoreFile);
            File.WriteAllText(FirestoreFile, "{");
            // Unchecking with the store broken must fail: the checkmark returns to on, an error
            // popup shows, and no second event is raised.
            taskRow.Checkmark.isOn = false;
            Run();
            Assert.Equal((true, true, 1), (taskRow.Checkmark.isOn, Dsm.Popup_ErrorMessagePopup.gameObject.activeSelf, completed.Count));
            File.WriteAllText(FirestoreFile, data);
            // With the store restored, the quote row's action opens the project overview with the
            // quote's project as its only parameter.
            Click(((CellViewActivityActionDesktop)rows[2]).ActionButton);
            Assert.Equal((Dsm.projectOverviewState, "p1"), (Dsm.GetCurrentState(), Dsm.projectOverviewState.parameters.Single()));
        }
    }
}
