/*
 * Writes the emulated Firebase auth, player prefs and Firestore files for one account, then loads
 * the mobile scene and checks where startup and the account flows lead. Start can be called more
 * than once in a test, and each call restarts the app on the new data. The tests cover the home
 * screen each user type lands on, a missing or archived profile, email verification and password
 * reset. Sent mails are read back from a text log, one mail per line.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using App;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AccountTests : Scene
    {
        /// <summary>
        /// Kept as a path so a test can edit the account's verified flag while the app is running.
        /// </summary>
        private string AuthFile => Path.Combine(DataDirectory, "firebase", "auth.json");

        /// <summary>Signed-in account u1 with its profile (salesperson s1 associated), in the README's format.</summary>
        private void Start(string type = "Customer", bool verified = true, bool remembered = true, bool archived = false, string role = "Regular", bool profile = true)
        {
            // The account is always signed in; verified decides whether startup stops at email
            // verification.
            Write("firebase/auth.json", new { Accounts = new[] { new { Uid = "u1", Email = "ann@example.com", Password = "secret", Verified = verified } }, SignedIn = "u1" });
            // Written as 1 or 0; only a remembered account is logged in automatically at startup.
            Write("playerprefs.json", new { RememberUserCredentials = remembered ? 1 : 0 });
            var users = new Dictionary<string, object> { ["s1"] = new { Email = "sam@example.com", UserType = "Salesperson" } };
            // Without a profile u1 has no user document, which gives the "Could not find user"
            // error.
            if (profile) users["u1"] = new { Email = "ann@example.com", UserType = type, UserRole = role, AssociatedUserId = "s1", IsArchived = archived };
            Write("firebase/firestore.json", new { User = users });
            LoadMobile();
            Run();
        }

        /// <summary>
        /// Each line is one mail; the tests match the line's tab-separated ending of address, kind
        /// and account id.
        /// </summary>
        private string[] Mails() => File.ReadAllLines(Path.Combine(DataDirectory, "firebase", "mail.txt"));

        [Theory]
        [InlineData("Customer", true, "CustomerHomeState")]
        [InlineData("Salesperson", true, "SalespersonHomeState")]
        [InlineData("Customer", false, "HomeState")]
        public void RememberedAccountStartsInTheHomeOfItsType(string type, bool remembered, string state)
        {
            Start(type, remembered: remembered);
            Assert.Equal(state, Sm.GetCurrentState().name);
            // Autologin counts as finished even when no account is remembered and no user is set.
            Assert.True(LoadingState.AutologinFinished);
            Assert.Equal(remembered ? "u1" : null, Sm.AuthManager.User?.Id);
        }

        [Fact]
        public void MissingProfileShowsTheErrorOnTheStartScreen()
        {
            Start(profile: false);
            Assert.Same(Sm.homeState, Sm.GetCurrentState());
            Assert.Equal("Could not find user", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            // The loading screen must be hidden once the error shows, or the start screen would
            // stay covered.
            Assert.False(AppManager.instance.LoadingScreen.activeSelf);
        }

        [Fact]
        public void ArchivedUserGetsTheNoticeWithTheAddressToWriteTo()
        {
            Start(archived: true);
            Assert.Same(Sm.customerArchivedNotificationState, Sm.GetCurrentState());
            // An archived customer is told to write to the associated salesperson's address.
            Assert.Equal("sam@example.com", Sm.customerArchivedNotification_Email_Text.text);
            Sm.customerArchivedNotification_Button_Back.onClick.Invoke();
            Assert.Same(Sm.homeState, Sm.GetCurrentState());

            // An archived salesperson admin is shown the support address instead of an associated
            // user's.
            Start("Salesperson", archived: true, role: "Admin");
            Assert.Equal("support@helpdesk.example", Sm.customerArchivedNotification_Email_Text.text);
        }

        [Fact]
        public void EmailVerificationSendsTheMailAndGoesHomeOnceVerified()
        {
            Start(verified: false);
            Assert.Same(Sm.emailVerificationState, Sm.GetCurrentState());
            // Entering the verification screen sends exactly one verification mail for u1.
            Assert.EndsWith("ann@example.com\tverify\tu1", Assert.Single(Mails()));
            Assert.Equal("Verification email sent.", Sm.Popup_SuccessMessagePopup.Text_Title.text);

            Sm.bothUserViewsEmailVerification_Button_Proceed.onClick.Invoke();
            Run();
            Assert.Equal("Please verify your email", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            // Once the popup has had time to close, losing focus leaves it closed and regaining
            // focus shows the check's error again.
            Run(3.1f);
            Engine.SendToAll("OnApplicationFocus", false);
            Run();
            Assert.False(Sm.Popup_ErrorMessagePopup.gameObject.activeSelf);
            Engine.SendToAll("OnApplicationFocus", true);
            Run();
            Assert.True(Sm.Popup_ErrorMessagePopup.gameObject.activeSelf);

            // The pattern accepts the flag with or without a space after the colon.
            File.WriteAllText(AuthFile, Regex.Replace(File.ReadAllText(AuthFile), "\"Verified\": ?false", "\"Verified\": true"));
            Sm.bothUserViewsEmailVerification_Button_Resend.onClick.Invoke();
            Run();
            Assert.Equal("Email already verified", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            // Resending after verification sends no new mail, so the log still holds the single
            // first one.
            Assert.Single(Mails());
            Sm.bothUserViewsEmailVerification_Button_Proceed.onClick.Invoke();
            Run();
            Assert.Same(Sm.customerHomeState, Sm.GetCurrentState());
        }

        [Fact]
        public void ForgotPasswordSendsTheResetMailToTheGivenEmail()
        {
            Start(remembered: false);
            Sm.ChangeState(Sm.forgotPasswordState);
            // Neither no parameter nor a non-string one opens the screen, so the app stays on the
            // start screen.
            Sm.ChangeState(Sm.forgotPasswordState, 5);
            Assert.Same(Sm.homeState, Sm.GetCurrentState());

            Sm.ChangeState(Sm.forgotPasswordState, "nobody@example.com");
            Sm.forgotPassword_Button_ResetPassword.onClick.Invoke();
            Run();
            Assert.Equal("There is no user record corresponding to this email.", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            // An unknown address keeps the user on the forgot-password screen to try again.
            Assert.Same(Sm.forgotPasswordState, Sm.GetCurrentState());

            Sm.ChangeState(Sm.forgotPasswordState, "ann@example.com");
            // The email parameter prefills the input field.
            Assert.Equal("ann@example.com", Sm.forgotPassword_InputField_Email.text);
            Sm.forgotPassword_Button_ResetPassword.onClick.Invoke();
            Run();
            Assert.EndsWith("ann@example.com\treset-password\tu1", Assert.Single(Mails()));
            Assert.Equal("Email password reset sent successfully", Sm.Popup_SuccessMessagePopup.Text_Title.text);
            Assert.Same(Sm.homeState, Sm.GetCurrentState());
        }
    }
}
