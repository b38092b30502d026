using Firebase.Firestore;

namespace App
{
    /// <summary>
    /// Firestore document for one user profile: a customer or a salesperson of a company.
    /// </summary>
    [FirestoreData]
    public class User : FirestoreCollection
    {
        [FirestoreProperty]
        public string CompanyId { get; set; }

        /// <summary>
        /// For a customer, their salesperson; for an invited member, the inviter.
        /// </summary>
        [FirestoreProperty]
        public string AssociatedUserId { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<UserTypes>))]
        public UserTypes UserType { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<UserRoles>))]
        public UserRoles UserRole { get; set; }

        [FirestoreProperty]
        public string FirstName { get; set; }

        [FirestoreProperty]
        public string LastName { get; set; }

        [FirestoreProperty]
        public string Email { get; set; }

        [FirestoreProperty]
        public PhoneNumber PhoneNumber { get; set; }

        [FirestoreProperty]
        public string TemporaryPassword { get; set; }

        [FirestoreProperty]
        public AvatarIcon AvatarIcon { get; set; }

        [FirestoreProperty]
        public Schedule ActiveSchedule { get; set; }

        /// <summary>
        /// The user's time zone (a system time zone id); empty means the device's.
        /// </summary>
        [FirestoreProperty]
        public string TimeZone { get; set; }

        /// <summary>
        /// Blank when both names are missing.
        /// </summary>
        public string FullName => $"{FirstName} {LastName}".Trim();

        public string FullNameOrEmail => string.IsNullOrWhiteSpace(FullName) ? Email : FullName;

        public User() { }

        public User(string id) : base(id) { }

        /// <summary>
        /// Stored by name, so member names must stay stable.
        /// </summary>
        public enum UserTypes
        {
            Customer,
            Salesperson
        }

        public enum UserRoles
        {
            Regular,
            Admin
        }
    }

    /// <summary>
    /// One of a salesperson's availability schedules.
    /// </summary>
    [FirestoreData]
    public class Schedule
    {
        [FirestoreProperty]
        public string Id { get; set; }

        [FirestoreProperty]
        public string Description { get; set; }
    }

    [FirestoreData]
    public class PhoneNumber
    {
        [FirestoreProperty]
        public string CountryCode { get; set; }

        [FirestoreProperty]
        public string Number { get; set; }

        public override string ToString() => $"{CountryCode} {Number}".Trim();
    }
}
