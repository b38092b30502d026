using System;
using System.Collections.Generic;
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

        [FirestoreProperty]
        public List<Schedule> AvailableSchedules { get; set; } = new List<Schedule>();

        /// <summary>
        /// The account that owns this profile; a main profile's id is its account's.
        /// </summary>
        [FirestoreProperty]
        public string FirebaseUserId { get => _firebaseUserId ?? Id; set => _firebaseUserId = value; }
        private string _firebaseUserId;

        /// <summary>
        /// On a main profile: the account's other profiles, by id.
        /// </summary>
        [FirestoreProperty]
        public Dictionary<string, UserProfile> UserProfiles { get; set; } = new Dictionary<string, UserProfile>();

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

        public void AddNewProfile(string profileId, string companyId, string associatedUserId, UserTypes userType, UserRoles userRole)
        {
            UserProfiles[profileId] = new UserProfile { ProfileId = profileId, CompanyId = companyId, AssociatedUserId = associatedUserId, UserType = userType, UserRole = userRole };
        }

        /// <summary>
        /// When user is a salesperson, gives this profile a default schedule, which becomes the active one.
        /// </summary>
        public void SetDefaultScheduleIfSalesperson(User user)
        {
            if (user.UserType != UserTypes.Salesperson)
            {
                return;
            }
            ActiveSchedule = new Schedule { Id = Guid.NewGuid().ToString("N"), Description = "Default" };
            AvailableSchedules.Add(ActiveSchedule);
        }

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
    public class UserProfile
    {
        [FirestoreProperty]
        public string ProfileId { get; set; }

        [FirestoreProperty]
        public string CompanyId { get; set; }

        [FirestoreProperty]
        public string AssociatedUserId { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<User.UserTypes>))]
        public User.UserTypes UserType { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<User.UserRoles>))]
        public User.UserRoles UserRole { get; set; }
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
