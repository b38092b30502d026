using Firebase.Extensions;
using Unity.Notifications.iOS;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Keeps the app icon's badge at the signed-in user's unread message count.
    /// </summary>
    public class FirebaseCloudMessagingManager : MonoBehaviour
    {
        public void UpdateBadge()
        {
            string userId = AppStateMachine.Instance.AuthManager.User.Id;
            MessageListener.MessagesTo(userId).GetSnapshotAsync().ContinueWithOnMainThread(task => iOSNotificationCenter.ApplicationBadge = MessageListener.CountUnread(task.Result, userId));
        }
    }
}
