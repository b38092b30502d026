/*
 * Firestore document model of a company's settings: name, logo, call visibility, auto-logout
 * choice and the project-overview call-to-action bitmasks.
 */
using System;
using System.Linq;
using Firebase.Firestore;


namespace App
{
	[FirestoreData]
	public class Company : FirestoreCollection
	{
		[FirestoreProperty]
		public string Name { get; set; }

		[FirestoreProperty]
		public LogoIcon Icon { get; set; }

		[FirestoreProperty]
		public bool ShowCalls { get; set; }

		[FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<AutoLogoutSettings>))]
		public AutoLogoutSettings AutoLogoutTime { get; set; }

		[FirestoreProperty]
		public int AllowedProjectOverviewCta { get; set; } = Enum.GetValues(typeof(ProjectCTA)).Cast<int>().Aggregate(0, (acc, v) => acc | v);

		[FirestoreProperty]
		public int DefaultProjectOverviewCta { get; set; } = 1;

		public Company() {}

		public Company(string id) : base(id) 
		{
			Id = id;
		}

		/// <summary>
		/// Saved by member name through the converter, so renaming a member changes which stored
		/// values match it.
		/// </summary>
		public enum AutoLogoutSettings
		{
			Never,
			Minutes15,
			Minutes30,
			Hour
		}

	}

}
