using System.Collections.Generic;
using System.IO;
using App;
using Unity.Notifications.iOS;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ManagerTests : Scene
    {
        public ManagerTests()
        {
            LoadMobile();
            Sm.AuthManager.SetUser(new User("u1"));
        }

        private T Get<T>(string id) where T : FirestoreCollection, new()
        {
            T found = null;
            Sm.StartCoroutine(new T { Id = id }.GetWithTask<T>(t => found = t));
            Run();
            return found;
        }

        [Fact]
        public void UnreadCountAndBadgeFollowMessagesToTheUserUntilViewed()
        {
            var counts = new List<int>();
            MessageListener.Instance.StartListenMessageChanges(counts.Add);
            Run();
            var message = new Message("Hi", "s1", "u1", MessageCategory.Text, "", "Sam", "Lee", "c1");
            message.AddOrUpdateDb();
            new Message("Hi", "s1", "u2", MessageCategory.Text, "", "Sam", "Lee", "c1").AddOrUpdateDb();
            Run();
            Sm.FirebaseCloudMessagingManager.UpdateBadge();
            Run();
            Assert.Equal(1, iOSNotificationCenter.ApplicationBadge);

            message.Viewers.Add("u1");
            message.AddOrUpdateDb();
            Run();
            MessageListener.Instance.StopListenMessageChanges();
            new Message("Again", "s1", "u1", MessageCategory.Text, "", "Sam", "Lee", "c1").AddOrUpdateDb();
            Run();
            Assert.Equal(new[] { 0, 1, 0 }, counts);
        }

        [Fact]
        public void AutoLogoutSignsOutAfterTheSetTimeWithoutInputAndNeverDoesNot()
        {
            Sm.AuthManager.RememberUserCredentials = true;
            Sm.ChangeState(Sm.loginStep2State);
            Sm.AutoLogoutManager.StartListening(Company.AutoLogoutSettings.Never);
            Engine.Run(4000, 10f);
            Assert.NotNull(Sm.AuthManager.User);

            Sm.AutoLogoutManager.StartListening(Company.AutoLogoutSettings.Minutes15);
            Engine.Run(600, 10f);
            Input.Feed(Vector2.one, Vector2.one);
            Engine.Run(850, 10f);
            Assert.Equal((true, "loginStep2State"), (Sm.AuthManager.User != null, Sm.GetCurrentState().name));
            Engine.Run(100, 10f);
            Assert.Equal((false, Sm.homeState, false), (Sm.AuthManager.User != null, Sm.GetCurrentState(), Sm.AuthManager.RememberUserCredentials));
        }

        [Fact]
        public void CloudFunctionsArchiveRestoreAndReassignTheDocumentsTheirCallersRead()
        {
            new User("s1").AddOrUpdateDb();
            new User("c1") { AssociatedUserId = "s1" }.AddOrUpdateDb();
            var activity = new Activity("Request", ActivityTypes.QUOTE_REQUEST, "co", "c1", "s1", "p1", "", System.DateTime.UtcNow);
            activity.AddOrUpdateDb();
            Run();
            var functions = Sm.FirebaseFunctionsManager;
            var results = new List<string>();

            functions.ArchiveUserData("s1", () => results.Add("ok"), results.Add);
            Run();
            Assert.True(Get<User>("s1").IsArchived);
            Assert.True(Sm.AppManager.LoadingScreen.activeSelf);
            functions.RestoreUserData("s1", () => results.Add("ok"), results.Add);
            Run();
            Assert.False(Get<User>("s1").IsArchived);

            functions.UpdateAssociatedUser("c1", "s2", () => results.Add("ok"), results.Add);
            Run();
            Assert.Equal(("s2", "s2"), (Get<User>("c1").AssociatedUserId, Get<Activity>(activity.Id).SalespersonId));

            functions.ArchiveUserData("nobody", () => results.Add("ok"), results.Add);
            Run();
            Assert.Equal(new[] { "ok", "ok", "ok", "No document to update: User/nobody" }, results);
        }

        [Fact]
        public void AFileThatMustLoadEndsInTheErrorPopupAndASavedErrorLog()
        {
            string local = Path.Combine(DataDirectory, "x.png");
            Sm.StartCoroutine(Sm.StorageManager.Download("c1/Logos/x/x.png", local, "x.png", null, null, null, false, false));
            Run();
            Assert.False(Sm.Popup_ErrorMessagePopup.gameObject.activeSelf);

            Sm.StartCoroutine(Sm.StorageManager.Download("c1/Logos/x/x.png", local, "x.png", null, null, null, false, true));
            Run();
            Assert.Equal("Could not download x.png: Object does not exist at location: c1/Logos/x/x.png", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            List<ErrorLog> logs = null;
            Sm.StartCoroutine(new ErrorLog().GetAllWithTask<ErrorLog>(l => logs = l, null, "u1", nameof(ErrorLog.UserId)));
            Run();
            Assert.Equal((Sm.Popup_ErrorMessagePopup.Text_Title.text, "HomeState"), (logs[0].RawMessage, logs[0].StateName));
        }
    }
}
