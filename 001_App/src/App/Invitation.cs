/*
 * Holds an invitation record mapped to Firestore fields: who invited, the invitee's name, email,
 * phone, type and role, and flags for link and token handling. The full constructor fills the
 * invitee details and draws a 12-character temporary password. Expiry is not stored as a date:
 * ExpireAt adds ExpireAfterMinutes to the value GetTimestampDateTime returns for the given user,
 * and HasExpired compares the user's converted current time against that.
 */
using System;
using Firebase.Firestore;
using Aldalix;

namespace App
{
    [FirestoreData]
    public class Invitation : FirestoreCollection
    {
        [FirestoreProperty]
        public string Token { get; set; }

        [FirestoreProperty]
        public string InviterId { get; set; }

        [FirestoreProperty]
        public string InviterCompanyId { get; set; }

        [FirestoreProperty]
        public string InviteeEmail { get; set; }

        [FirestoreProperty]
        public string InviteeFirstName { get; set; }

        [FirestoreProperty]
        public string InviteeLastName { get; set; }

        [FirestoreProperty]
        public PhoneNumber InviteePhoneNumber { get; set; }

        [FirestoreProperty]
        public string TemporaryPassword { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<User.UserTypes>))]
        public User.UserTypes InviteeUserType { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<User.UserRoles>))]
        public User.UserRoles InviteeUserRole { get; set; }

        [FirestoreProperty]
        public bool Accepted { get; set; }

        [FirestoreProperty]
        public bool UseBranchLink { get; set; }

        /// <summary>
        /// 43200 minutes is 30 days, and the window is stored with each invitation.
        /// </summary>
        [FirestoreProperty]
        public int ExpireAfterMinutes { get; set; } = 43200;

        [FirestoreProperty]
        public bool UseJWT { get; set; } = true;

        /// <summary>
        /// Starts at the Unix epoch until assigned.
        /// </summary>
        [FirestoreProperty]
        public DateTime AcceptedAt { get; set; } = DateTime.UnixEpoch;

        [FirestoreProperty]
        public DateTime LastRedeemedAt { get; set; } = DateTime.UnixEpoch;

        public Invitation() { }

        /// <summary>
        /// Sets Id through the base constructor and again here.
        /// </summary>
        public Invitation(string id) : base(id) => Id = id;

        public Invitation(string inviterId, string inviterCompanyId, string inviteeEmail, string inviteeFirstName, string inviteeLastName, PhoneNumber inviteePhoneNumber, User.UserTypes inviteeUserType, User.UserRoles inviteeUserRole) 
        {
            InviterId = inviterId;
            InviterCompanyId = inviterCompanyId;
            InviteeEmail = inviteeEmail;
            InviteeFirstName = inviteeFirstName;
            InviteeLastName = inviteeLastName;
            InviteePhoneNumber = inviteePhoneNumber;
            InviteeUserType = inviteeUserType;
            InviteeUserRole = inviteeUserRole;
            // Each invitation built through this constructor gets a new 12-character alphanumeric
            // password; the parameterless and id constructors leave it null.
            TemporaryPassword = Security.GenerateRandomAlphaNumericStr(12);
            UseBranchLink = true;
            UseJWT = true;
        }

        /// <summary>
        /// Unboxes the DateTime that ExpireAt returns.
        /// </summary>
        public DateTime ExpireAtDateTime(User user) => (DateTime)ExpireAt(user);

        /// <summary>
        /// With ExpireAfterMinutes at 90 and a timestamp of 10:00, the result is 11:30.
        /// </summary>
        public object ExpireAt(User user)
        {
            var timestampDateTime = GetTimestampDateTime(user);
            return timestampDateTime.AddMinutes(ExpireAfterMinutes);
        }
        public bool HasExpired(User user)
        {
            if (ExpireAt(user) == null)
            {
                return false;
            }

            // Local now is converted with DateTimeUtility.ToUniversalTime for the user before
            // comparing; a time exactly equal to the expiry still counts as not expired.
            return DateTimeUtility.ToUniversalTime(DateTime.Now, user) > (DateTime)ExpireAt(user);
        }
    }
}
