/*
 * Firestore document model for a scheduled call between a caller and a callee within a company,
 * carrying an Agora token. Its join window opens after ScheduledDateTime plus
 * CanBeginBeforeScheduledDatetimeMinutes and closes 60 minutes after the scheduled time. CanJoin
 * combines CanBegin and HasExpired, and each compares the user's current time, converted to UTC,
 * with those bounds. The formatting methods render the scheduled time in the user's local time.
 */
using System;
using Firebase.Firestore;
using App;

namespace App
{
	[FirestoreData]
	public class Call : FirestoreCollection
	{
		/// <summary>
		/// This value is added in CanBeginDateTime; at 0, a call can begin only strictly after its
		/// scheduled time.
		/// </summary>
		public const int CanBeginBeforeScheduledDatetimeMinutes = 0;
		public const int ExpireAfterMinutes = 60;

		object _expiryDateTime;

		public Call() {}

		public Call(string id) : base(id)
		{
			Id = id;
		}

		public Call(DateTime scheduledDateTime, string companyID, string callerId, string calleeId)
		{
			Id = Guid.NewGuid().ToString().Replace("-", "");
			ScheduledDateTime = scheduledDateTime;
			CompanyId = companyID;
			CallerId = callerId;
			CalleeId = calleeId;
		}

		[FirestoreProperty]
		public DateTime ScheduledDateTime { get; set; }

		[FirestoreProperty]
		public object ExpireAt
		{
			// Computed on every read from the scheduled time, so a call at 14:00 gives 15:00.
			// Activity uses the same 60 minutes for CALLSCHEDULED.
			get => ScheduledDateTime.AddMinutes(ExpireAfterMinutes);
			set => _expiryDateTime = value;
		}

		[FirestoreProperty]
		public string CompanyId { get; set; }

		[FirestoreProperty]
		public string CallerId { get; set; }

		[FirestoreProperty]
		public string CalleeId { get; set; }

		[FirestoreProperty]
		public string AgoraToken { get; set; }

		public DateTime CanBeginDateTime => ScheduledDateTime.AddMinutes(CanBeginBeforeScheduledDatetimeMinutes);

		public DateTime ExpireAtDateTime => (DateTime)ExpireAt;

		public bool HasExpired(User user) => ExpireAt != null && DateTimeUtility.ToUniversalTime(DateTime.Now, user) > ((DateTime)ExpireAt);

		public bool CanBegin(User user) => DateTimeUtility.ToUniversalTime(DateTime.Now, user) > CanBeginDateTime;

		/// <summary>
		/// Example: for a call scheduled at 14:00, at 14:30 UTC CanBegin is true and HasExpired is
		/// false, so the call can be joined; at 15:01 HasExpired turns true.
		/// </summary>
		public bool CanJoin(User user) => CanBegin(user) && !HasExpired(user);

		public string GetScheduledDateTimeFormatted(User user)
		{
			string val = "";

			// Now minus the scheduled time, in days. The result is negative for an upcoming call,
			// so any future call passes the first test.
			double daysUntilScheduled = (DateTimeUtility.ToUniversalTime(DateTime.Now, user) - DateTimeUtility.ToUniversalTime(ScheduledDateTime, user)).TotalDays;
			// Shows "Today" with the time only when the value is at most one day and the date in
			// the user's time zone is today. Otherwise it shows the long date without a year.
			if (daysUntilScheduled <= 1 && DateTimeUtility.ToLocalTime(DateTime.Now, user).Date == DateTimeUtility.ToLocalTime(ScheduledDateTime, user).Date)
				val = "Today " + DateTimeUtility.GetFormattedTime_UTCtoLocalTime(ScheduledDateTime, user);
			else
				val = DateTimeUtility.GetFormattedDateTime_UTCtoLocalTime_LongNoYear(ScheduledDateTime, user);

			return val;
		}

		/// <summary>
		/// Numeric date-and-time form, unlike the "Today" or long-date text of the method above.
		/// </summary>
		public string GetScheduledDateTimeFormattedFigures(User user) => DateTimeUtility.GetFormattedDateTime_UTCtoLocalTime(ScheduledDateTime, user);
	}

}
