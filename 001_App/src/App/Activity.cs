/*
 * Firestore document model for a scheduled activity linked to a company, customer, salesperson,
 * project and optionally a call. The ExpireAt getter works out expiry on each read from the type,
 * the completion flag and the scheduled time. HasExpired and IsLate compare these times with the
 * current time, converted to UTC for the given user through DateTimeUtility.
 */
using System;
using Firebase.Firestore;
using UnityEngine;
using App;

namespace App
{
	[FirestoreData]
	public class Activity : FirestoreCollection
	{
		public const int ExpireAfterDays = 30;

		object _expiryDateTime;

		public Activity() {}

		public Activity(string id) : base(id)
		{
			Id = id;
		}

		public Activity(string name, ActivityTypes type, string companyID, string customerID, string salespersonID, string projectID, string callId, DateTime date)
		{
			// The new GUID has its hyphens removed, leaving a 32-character hex id.
			Id = Guid.NewGuid().ToString().Replace("-", "");
			ScheduledDateTime = date;
			CompanyId = companyID;
			CustomerId = customerID;
			SalespersonId = salespersonID;
			ProjectId = projectID;
			Type = type;
			IsCompleted = false;
			Name = name;
			CallId = callId;
		}

		[FirestoreProperty]
		public string Name { get; set; }

		[FirestoreProperty]
		public DateTime ScheduledDateTime { get; set; }

		[FirestoreProperty]
		public object ExpireAt
		{
			get
			{
				// Example: a CALLSCHEDULED activity at 10:00 expires at 11:00, because
				// Call.ExpireAfterMinutes is 60. A completed activity of any other type expires 30
				// days after its scheduled time, and an open one has no expiry.
				switch (Type)
				{
					case ActivityTypes.CALLSCHEDULED:
						return ScheduledDateTime.AddMinutes(Call.ExpireAfterMinutes);
					default:
						return IsCompleted ? ScheduledDateTime.AddDays(ExpireAfterDays) : null;
				}
			}
			set { _expiryDateTime = value; }
		}

		[FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<ActivityTypes>))]
		public ActivityTypes Type { get; set; }

		[FirestoreProperty]
		public bool IsCompleted { get; set; }

		[FirestoreProperty]
		public string CustomerId { get; set; }

		[FirestoreProperty]
		public string ProjectId { get; set; }

		[FirestoreProperty]
		public string CompanyId { get; set; }

		[FirestoreProperty]
		public string SalespersonId { get; set; }

		[FirestoreProperty]
		public string CallId { get; set; }

		/// <summary>
		/// Needs a non-null ExpireAt; for an open activity that is not CALLSCHEDULED, the cast of
		/// null to DateTime throws.
		/// </summary>
		public DateTime ExpireAtDateTime => (DateTime)ExpireAt;

		/// <summary>
		/// Returns false while ExpireAt is null, so open activities other than scheduled calls
		/// never count as expired.
		/// </summary>
		public bool HasExpired(User user) => ExpireAt != null && DateTimeUtility.ToUniversalTime(DateTime.Now, user) > ((DateTime)ExpireAt);

		public bool IsLate(User user) => ScheduledDateTime < DateTimeUtility.ToUniversalTime(DateTime.Now, user);
	}

}
