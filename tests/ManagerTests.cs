/*
 * Drives the message listener, badge update and storage download in a loaded mobile scene, with u1
 * as the signed-in user. Each test queues work, then calls Run so listeners and coroutines take
 * effect before the asserts. The first test checks how the unread count and badge rise and fall.
 * The second checks how a failed download turns into a popup and a stored error log.
 */
using System.Collections.Generic;
using System.IO;
using App;
using Unity.Notifications.iOS;
using Xunit;

namespace Tests
{
    public class ManagerTests : Scene
    {
        /// <summary>
        /// Loading the scene before SetUser makes u1 the user every test below reads messages and
        /// logs for.
        /// </summary>
        public ManagerTests()
        {
            LoadMobile();
            Sm.AuthManager.SetUser(new User("u1"));
        }

        /// <summary>
        /// The listener reports 0 on start, 1 once a message to u1 is stored (the copy sent to u2
        /// is not counted), and 0 after u1 views it; after StopListenMessageChanges, the third
        /// message adds no entry.
        /// </summary>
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

            // Adding the receiver to Viewers and saving again is what marks the message as read.
            message.Viewers.Add("u1");
            message.AddOrUpdateDb();
            Run();
            MessageListener.Instance.StopListenMessageChanges();
            new Message("Again", "s1", "u1", MessageCategory.Text, "", "Sam", "Lee", "c1").AddOrUpdateDb();
            Run();
            Assert.Equal(new[] { 0, 1, 0 }, counts);
        }

        [Fact]
        public void AFileThatMustLoadEndsInTheErrorPopupAndASavedErrorLog()
        {
            string local = Path.Combine(DataDirectory, "x.png");
            // The last argument is false here, so the missing object must leave the error popup
            // closed; the call at 64 passes true and must open it.
            Sm.StartCoroutine(Sm.StorageManager.Download("c1/Logos/x/x.png", local, "x.png", null, null, null, false, false));
            Run();
            Assert.False(Sm.Popup_ErrorMessagePopup.gameObject.activeSelf);

            Sm.StartCoroutine(Sm.StorageManager.Download("c1/Logos/x/x.png", local, "x.png", null, null, null, false, true));
            Run();
            Assert.Equal("Could not download x.png: Object does not exist at location: c1/Logos/x/x.png", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            List<ErrorLog> logs = null;
            // The saved log's RawMessage equals the popup's title and its StateName is HomeState,
            // so the log and the popup carry the same text.
            Sm.StartCoroutine(new ErrorLog().GetAllWithTask<ErrorLog>(l => logs = l, null, "u1", nameof(ErrorLog.UserId)));
            Run();
            Assert.Equal((Sm.Popup_ErrorMessagePopup.Text_Title.text, "HomeState"), (logs[0].RawMessage, logs[0].StateName));
        }
    }
}
