/*
 * Firestore document model for a short-lived request from a caller to a callee, with the caller's
 * display name, an optional project and Accepted and Dismissed flags. The first read of ExpireAt
 * sets expiry to five minutes ahead and keeps it after that. ExpireAtDateTime turns whichever form
 * the stored expiry has into a DateTime.
 */
using System;
using Firebase.Firestore;
using App;

namespace App
{
	[FirestoreData]
	public class CallRequest : FirestoreCollection
	{
		public const int CallRequestDuration = 10;
		public const int ExpireAfterMinutes = 5;

		object _expiryDateTime;

		public CallRequest() { }

		public CallRequest(string id) : base(id)
		{
			Id = id;
		}

		public CallRequest(string companyID, string callerId, string calleeId, string callerFullName, string projectId = null)
		{
			Id = Guid.NewGuid().ToString().Replace("-", "");
			CompanyId = companyID;

			CallerId = callerId;
			CalleeId = calleeId;
			CallerFullName = callerFullName;
			// Null when the request isn't tied to a project.
			ProjectId = projectId;
		}

		[FirestoreProperty]
        public object ExpireAt
        {
            // Five minutes after the request is first saved; a request read from the database
            // keeps its stored expiry.
            get => _expiryDateTime ??= DateTime.UtcNow.AddMinutes(ExpireAfterMinutes);
            set => _expiryDateTime = value;
        }

		[FirestoreProperty]
		public string CompanyId { get; set; }

		[FirestoreProperty]
		public string CallerId { get; set; }

		[FirestoreProperty]
		public string CalleeId { get; set; }

		[FirestoreProperty]
		public string CallerFullName { get; set; }

		[FirestoreProperty]
		public string ProjectId { get; set; }

		[FirestoreProperty]
		public bool Accepted { get; set; }

		[FirestoreProperty]
		public bool Dismissed { get; set; }

		/// <summary>
		/// A request read back from Firestore holds a Timestamp, while one built in code holds a
		/// DateTime; both cases come out as DateTime.
		/// </summary>
		public DateTime ExpireAtDateTime => ExpireAt is Timestamp timestamp ? timestamp.ToDateTime() : (DateTime)ExpireAt;
	}

}
