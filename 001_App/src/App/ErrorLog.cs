/*
 * Firestore document model of an error report: the raw message together with user, app state,
 * build and device details. CreateFromContext fills the device and runtime fields from Unity at
 * the moment it is called, so the snapshot reflects the state when the error is recorded.
 */
using Firebase.Firestore;
using UnityEngine;

namespace App
{
	[FirestoreData]
	public class ErrorLog : FirestoreCollection
	{
		public ErrorLog() { }

		[FirestoreProperty]
		public string UserId { get; set; }

		[FirestoreProperty]
		public double UptimeSeconds { get; set; }

		/// <summary>
		/// Saved by enum member name and chosen from the isDesktop flag in CreateFromContext.
		/// </summary>
		[FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<ApplicationTypes>))]
		public ApplicationTypes ApplicationType { get; set; }

		[FirestoreProperty]
		public string StateName { get; set; }

		[FirestoreProperty]
		public string AppVersion { get; set; }

		[FirestoreProperty]
		public string Platform { get; set; }

		[FirestoreProperty]
		public string OperatingSystem { get; set; }

		[FirestoreProperty]
		public string NetworkReachability { get; set; }

		[FirestoreProperty]
		public string DeviceModel { get; set; }
		
		[FirestoreProperty]
		public string RawMessage { get; set; }

		public static ErrorLog CreateFromContext(string rawMessage, string userId, bool isDesktop, string stateName)
		{

			return new ErrorLog()
			{
				RawMessage = rawMessage ?? "",
				UserId = userId,
				StateName = stateName,
				UptimeSeconds = Time.realtimeSinceStartup,
				ApplicationType = isDesktop ? ApplicationTypes.Desktop : ApplicationTypes.Mobile,
				AppVersion = Application.version,
				Platform = Application.platform.ToString(),
				DeviceModel = SystemInfo.deviceModel,
				OperatingSystem = SystemInfo.operatingSystem,
				NetworkReachability = Application.internetReachability.ToString()
			};
		}

		public enum ApplicationTypes
		{
			Desktop,
			Mobile
		}
	}
}
