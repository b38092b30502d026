/*
 * Checks how invitation deep links are handled, from the link's parameters to a signed-in,
 * welcomed invitee. Start writes the accounts, profiles and invitation i1, points the link handler
 * at a local redeem server and captures its debug log. Link delivers one link and pumps frames
 * until the engine is idle, since redeeming goes over real HTTP. The tests check the signed-in
 * user, the accepted invitation and the logged messages for links that lead nowhere.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BranchTests : Scene
    {
        /// <summary>
        /// Receives all Debug output, so tests can look for the handler's log messages.
        /// </summary>
        private readonly StringWriter _log = new StringWriter();

        /// <summary>
        /// Invitation i1 (its token given) from x1 of a company for Ivy Lane as a salesperson; the helper account h1
        /// signs in with "tok1"; s1 (sam, admin of c1) or u1 (ivy, no company) can be the one signed in.
        /// </summary>
        private void Start(string signedIn = null, string token = "tok1", string inviterCompany = "c1", string inviteeEmail = "ivy@example.com")
        {
            // h1 has no email and only the custom token "tok1", with which a redeemed token signs
            // in.
            var accounts = new List<object> { new { Uid = "s1", Email = "sam@example.com", Verified = true }, new { Uid = "h1", CustomTokens = new[] { "tok1" } } };
            // The account u1 exists only when u1 is the one signed in.
            if (signedIn == "u1") accounts.Add(new { Uid = "u1", Email = "ivy@example.com", Verified = true });
            Write("firebase/auth.json", new { Accounts = accounts, SignedIn = signedIn });
            Write("playerprefs.json", new { RememberUserCredentials = 1 });
            Write("firebase/firestore.json", new
            {
                User = new { s1 = new { Email = "sam@example.com", UserType = "Salesperson", UserRole = "Admin", CompanyId = "c1" }, u1 = new { Email = "ivy@example.com", FirstName = "Ivy", UserType = "Salesperson" } },
                Invitation = new { i1 = new { Token = token, InviterId = "x1", InviterCompanyId = inviterCompany, InviteeEmail = inviteeEmail, InviteeFirstName = "Ivy", InviteeLastName = "Lane", TemporaryPassword = "Tmp12345", InviteeUserType = "Salesperson", InviteeUserRole = "Regular" } }
            });
            LoadMobile();
            Sm.BranchManager.redeemUrl = RedeemServer.Start();
            // Sets the handler's private showDebugs flag by reflection, since the log assertions
            // need its messages.
            typeof(BranchManager).GetField("showDebugs", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Sm.BranchManager, true);
            Debug.Output = _log;
            Run();
        }

        /// <summary>Delivers a link and runs frames until the flow is over (the redeem request goes over real HTTP).</summary>
        private void Link(params string[] parameters)
        {
            // Each parameter is split at '=' and only the text between the first and second '=' is
            // kept as its value; a repeated key makes ToDictionary throw.
            Branch.DeliverLink(parameters.Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]));
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // Frames alternate with short real sleeps so the HTTP reply can arrive; the loop ends
            // when no work is pending or after 10 seconds.
            do
            {
                Run(0.05f);
                Thread.Sleep(2);
            }
            while (Engine.HasPendingWork && clock.Elapsed.TotalSeconds < 10);
            // Every link must finish without engine errors and with the loading screen hidden.
            Assert.Empty(Engine.Errors);
            Assert.False(AppManager.instance.LoadingScreen.activeSelf);
        }

        private JToken Invitation => Firestore["Invitation"]["i1"];

        private void AssertWelcomedHome()
        {
            Assert.Equal("Welcome Ivy!", Sm.Popup_SuccessMessagePopup.Text_Title.text);
            Assert.Same(Sm.salespersonHomeState, Sm.GetCurrentState());
            // The invitation document is marked accepted once the invitee has been welcomed.
            Assert.True((bool)Invitation["Accepted"]);
        }

        [Theory]
        [InlineData("tok1", "use_jwt=false")]
        [InlineData("jwt1", "use_jwt=true")]
        public void InviteeNotSignedInIsSignedInFilledFromTheInvitationAndWelcomedHome(string token, string useJwt)
        {
            // The invitation stores the link's token, so both cases find i1.
            Start(token: token);
            Link("token=" + token, useJwt);
            AssertWelcomedHome();
            var user = Sm.AuthManager.User;
            // The profile is filled from the invitation: company, inviter as associated user,
            // type, role and the joined full name.
            Assert.Equal(("c1", "x1", User.UserTypes.Salesperson, User.UserRoles.Regular, "Ivy Lane", "ivy@example.com"), (user.CompanyId, user.AssociatedUserId, user.UserType, user.UserRole, user.FullName, user.Email));
            Assert.Single(user.AvailableSchedules);
            Assert.Equal("ivy@example.com", Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.Email);
            // Only the "tok1" case signs in as h1; the JWT case signs in as another account.
            Assert.Equal(token == "tok1", Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId == "h1");
            Assert.True(Sm.AuthManager.RememberUserCredentials);
        }

        [Fact]
        public void InviteeSignedInGetsTheInvitationOnTheirProfile()
        {
            Start("u1");
            Link("token=tok1");
            AssertWelcomedHome();
            Assert.Equal(("u1", "c1"), (Sm.AuthManager.User.Id, Sm.AuthManager.User.CompanyId));
        }

        [Fact]
        public void SomeoneElseSignedInIsLoggedOutAndTheInviteeSignedIn()
        {
            Start("s1");
            Link("token=tok1", "use_jwt=false");
            AssertWelcomedHome();
            // Someone else being signed in is logged and they are logged out before the invitee
            // signs in.
            Assert.Contains("Other user is logged in. Has to log out.", _log.ToString());
            Assert.Equal("h1", Firebase.Auth.FirebaseAuth.DefaultInstance.CurrentUser.UserId);
        }

        [Fact]
        public void InviteeOfAnotherCompanyGetsANewProfileListedOnTheirMainOneWhenOpenedAgain()
        {
            // The signed-in s1 is himself the invitee, but from another company, so he gets a
            // separate profile rather than a changed one.
            Start("s1", inviterCompany: "c2", inviteeEmail: "sam@example.com");
            // Each link gets a new "+click_timestamp", since a link repeating the previous
            // timestamp is ignored as a duplicate.
            Link("token=tok1", "+click_timestamp=1");
            AssertWelcomedHome();
            var profile = Sm.AuthManager.User;
            Assert.Equal(("c2", "s1"), (profile.CompanyId, profile.FirebaseUserId));
            Assert.NotEqual("s1", profile.Id);
            // A request addressed to the main account s1 in c1 shows nothing, while one to the new
            // profile's id does.
            new CallRequest("c1", "cu1", "s1", "Ann") { Id = "r1" }.AddOrUpdateDb();
            Run();
            Assert.False(Sm.Popup_ConfirmationPopup_TitleCall.gameObject.activeSelf);
            new CallRequest("c2", "cu1", profile.Id, "Ann") { Id = "r2" }.AddOrUpdateDb();
            Run();
            Assert.True(Sm.Popup_ConfirmationPopup_TitleCall.gameObject.activeSelf);

            Link("token=tok1", "+click_timestamp=2");
            Assert.Equal("Invitation has been accepted.", Sm.Popup_SuccessMessagePopup.Text_Title.text);
            User main = null;
            // Fetches the main account's user document to read the profile list stored on it.
            Sm.StartCoroutine(new User("s1").GetWithTask<User>(u => main = u));
            Run();
            Assert.Equal(profile.Id, main.UserProfiles[profile.Id].ProfileId);
            // A third opening must still finish without errors.
            Link("token=tok1", "+click_timestamp=3");
        }

        [Fact]
        public void LinksThatLeadNowhere()
        {
            Start();
            // Without a token parameter nothing is redeemed and the handler only logs.
            Link("use_jwt=false", "+click_timestamp=4");
            Assert.Contains("No 'token' param found.", _log.ToString());
            // Without use_jwt the token goes to the redeem server, which answers 404 for an
            // unknown token.
            Link("token=unknown", "+click_timestamp=5");
            Assert.Contains("Redeem failed: HTTP/1.1 404 Not Found", _log.ToString());
            // With use_jwt=false the token is used directly as a custom token, which sign-in
            // rejects.
            Link("token=unknown", "use_jwt=false", "+click_timestamp=6");
            Assert.Equal("The custom token format is incorrect.", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            Assert.Null(Sm.AuthManager.User);

            Start("s1");
            Link("token=unknown", "+click_timestamp=7");
            Assert.Contains("Could not find the invitation", _log.ToString());
            Assert.Same(Sm.salespersonHomeState, Sm.GetCurrentState());
            // Same timestamp as the previous link, so even a valid token is ignored and s1 stays
            // signed in.
            Link("token=tok1", "+click_timestamp=7");
            Assert.Contains("Duplicate deep link, ignoring.", _log.ToString());
            Assert.Equal("s1", Sm.AuthManager.User.Id);
        }
    }
}
