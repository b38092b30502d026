using System;
using System.Linq;
using Firebase.Firestore;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Counts the messages sent to the signed-in user that they have not viewed.
    /// </summary>
    public class MessageListener : MonoBehaviour
    {
        public static MessageListener Instance;

        private ListenerRegistration _listener;

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Tells the unread count now and again on each change.
        /// </summary>
        public void StartListenMessageChanges(Action<int> onUnreadCountChanged)
        {
            StopListenMessageChanges();
            string userId = AppStateMachine.Instance.AuthManager.User.Id;
            _listener = MessagesTo(userId).Listen(snapshot => onUnreadCountChanged(CountUnread(snapshot, userId)));
        }

        public void StopListenMessageChanges()
        {
            _listener?.Stop();
            _listener = null;
        }

        internal static Query MessagesTo(string userId) => FirebaseFirestore.DefaultInstance.Collection(nameof(Message)).WhereEqualTo(nameof(Message.ReceiverId), userId);

        internal static int CountUnread(QuerySnapshot snapshot, string userId) => snapshot.Documents.Count(d => !d.ConvertTo<Message>().Viewers.Contains(userId));
    }
}
