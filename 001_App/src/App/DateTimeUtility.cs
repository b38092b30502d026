using System;
using System.Globalization;

namespace App
{
    /// <summary>
    /// Conversions between UTC and the user's time zone, and the formats the screens show.
    /// </summary>
    public static class DateTimeUtility
    {
        private static TimeZoneInfo Zone(User user) => string.IsNullOrEmpty(user.TimeZone) ? TimeZoneInfo.Local : TimeZoneInfo.FindSystemTimeZoneById(user.TimeZone);

        /// <summary>
        /// UTC and device-local times keep their instant; an unspecified time is read as the user's wall clock.
        /// </summary>
        public static DateTime ToUniversalTime(DateTime dateTime, User user)
        {
            switch (dateTime.Kind)
            {
                case DateTimeKind.Utc:
                    return dateTime;
                case DateTimeKind.Local:
                    return dateTime.ToUniversalTime();
                default:
                    return TimeZoneInfo.ConvertTimeToUtc(dateTime, Zone(user));
            }
        }

        /// <summary>
        /// The user's wall clock at that instant.
        /// </summary>
        public static DateTime ToLocalTime(DateTime dateTime, User user) => TimeZoneInfo.ConvertTimeFromUtc(ToUniversalTime(dateTime, user), Zone(user));

        public static string GetFormattedTime_UTCtoLocalTime(DateTime dateTime, User user) => ToLocalTime(dateTime, user).ToString("hh:mm tt", CultureInfo.InvariantCulture);

        public static string GetFormattedDateTime_UTCtoLocalTime_LongNoYear(DateTime dateTime, User user) => ToLocalTime(dateTime, user).ToString("dddd, MMMM d, hh:mm tt", CultureInfo.InvariantCulture);

        public static string GetFormattedDateTime_UTCtoLocalTime(DateTime dateTime, User user) => ToLocalTime(dateTime, user).ToString("MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);

        public static string GetFormattedDate_Long(DateTime dateTime) => dateTime.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture);
    }
}
