/*
 * Represents a message document with sender names and ids, text, category, an optional shared file
 * id and a list of viewer ids. Three constructors cover a message between two users, a project
 * message built from a User, and a message with no sender. Each of them makes its own id from a
 * new Guid with hyphens removed, giving 32 hexadecimal characters. The first two add the sender to
 * Viewers; the senderless one leaves Viewers empty.
 */
using System;
using System.Collections.Generic;
using Firebase.Firestore;

namespace App
{
    [FirestoreData]
    public class Message : FirestoreCollection
    {
        [FirestoreProperty]
        public string CompanyId { get; set; }

        [FirestoreProperty]
        public string ProjectId { get; set; }

        [FirestoreProperty]
        public string SenderId { get; set; }

        [FirestoreProperty]
        public string ReceiverId { get; set; }

        [FirestoreProperty]
        public string SenderFirstName { get; set; }

        [FirestoreProperty]
        public string SenderLastName { get; set; }

        /// <summary>
        /// Has no FirestoreProperty, so it is computed on read and never stored; a null name part
        /// becomes empty, leaving a stray leading or trailing space.
        /// </summary>
        public string SenderFullName => SenderFirstName + " " + SenderLastName;

        [FirestoreProperty]
        public string Text { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<MessageCategory>))]
        public MessageCategory Category { get; set; }

        [FirestoreProperty]
        public string SharedFileId { get; set; }

        /// <summary>
        /// Starts as an empty list so the constructors can Add to it directly.
        /// </summary>
        [FirestoreProperty]
        public List<string> Viewers { get; set; } = new List<string>();

        public Message() { }

        /// <summary>
        /// No Guid is drawn here; the caller's id is used as given.
        /// </summary>
        public Message(string id)
            : base(id)
        {
            Id = id;
        }

        /// <summary>
        /// Leaves ProjectId null, unlike the other two building constructors.
        /// </summary>
        public Message(string text, string senderId, string receiverId, MessageCategory type, string sharedFileId, string senderFirstName, string senderLastName, string companyId)
        {
            Id = Guid.NewGuid().ToString().Replace("-", "");
            Text = text;
            SenderId = senderId;
            ReceiverId = receiverId;
            SharedFileId = sharedFileId;
            Category = type;
            SenderFirstName = senderFirstName;
            SenderLastName = senderLastName;
            CompanyId = companyId;
            Viewers.Add(senderId);
        }

        /// <summary>
        /// Sender fields and CompanyId come from the user, so a null user throws; ReceiverId is
        /// empty rather than null.
        /// </summary>
        public Message(string text, MessageCategory type, User user, string sharedFileId, string projectId)
        {
            Id = Guid.NewGuid().ToString().Replace("-", "");
            Text = text;
            SenderId = user.Id;
            ProjectId = projectId;
            SharedFileId = sharedFileId;
            Category = type;
            SenderFirstName = user.FirstName;
            SenderLastName = user.LastName;
            CompanyId = user.CompanyId;
            ReceiverId = string.Empty;
            Viewers.Add(user.Id);
        }

        /// <summary>
        /// All sender, receiver and file fields become empty strings instead of null.
        /// </summary>
        public Message(string text, MessageCategory type, string companyId, string projectId)
        {
            Id = Guid.NewGuid().ToString().Replace("-", "");
            Text = text;
            Category = type;
            ProjectId = projectId;
            CompanyId = companyId;
            SenderFirstName = string.Empty;
            SenderLastName = string.Empty;
            SharedFileId = string.Empty;
            SenderId = string.Empty;
            ReceiverId = string.Empty;
        }
    }
}
