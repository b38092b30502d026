/*
 * Checks rules in the model classes that are driven by time and by their constructors. Expiry and
 * lateness of activities and calls are measured against DateTime.UtcNow and judged in the Tokyo
 * user's time zone. Call display strings are built from Tokyo local dates so that "Today" and the
 * date formats can be predicted. Further tests check the CallRequest expiry, Company's default
 * call-to-action flags, and which viewers, sender fields and ids each Message constructor sets.
 */
using System;
using System.Globalization;
using System.Linq;
using App;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        /// <summary>
        /// One shared user whose TimeZone drives every IsLate, HasExpired and formatting call
        /// below.
        /// </summary>
        private static readonly User Tokyo = new User("me") { TimeZone = "Asia/Tokyo" };

        private static Activity NewActivity(ActivityTypes type, DateTime at) => new Activity("a", type, "c", "cu", "s", "p", null, at);

        [Fact]
        public void ActivityExpiresByTypeAndCompletionAndIsLateInUserZone()
        {
            // Forty days back is past both the 60-minute call window and the 30-day window for
            // completed tasks.
            var past = DateTime.UtcNow.AddDays(-40);
            Assert.Equal(past.AddMinutes(60), NewActivity(ActivityTypes.CALLSCHEDULED, past).ExpireAt);

            // An open task has no ExpireAt, so it is late but never expired; once it is marked
            // completed, ExpireAt becomes its time plus 30 days, which is 10 days ago.
            var task = NewActivity(ActivityTypes.TASK, past);
            Assert.Null(task.ExpireAt);
            Assert.False(task.HasExpired(Tokyo));
            Assert.True(task.IsLate(Tokyo));
            task.IsCompleted = true;
            Assert.Equal(past.AddDays(30), task.ExpireAt);
            Assert.True(task.HasExpired(Tokyo));

            Assert.False(NewActivity(ActivityTypes.TASK, DateTime.UtcNow.AddMinutes(5)).IsLate(Tokyo));
        }

        [Fact]
        public void CallCanBeJoinedFromItsTimeForAnHourAndShowsTodayInUserZone()
        {
            // A call is joinable a minute after its start but not ten minutes before it; at 61
            // minutes after its start it has expired and can no longer be joined, so the window is
            // one hour.
            Assert.True(new Call(DateTime.UtcNow.AddMinutes(-1), "c", "a", "b").CanJoin(Tokyo));
            Assert.False(new Call(DateTime.UtcNow.AddMinutes(10), "c", "a", "b").CanJoin(Tokyo));
            var over = new Call(DateTime.UtcNow.AddMinutes(-61), "c", "a", "b");
            Assert.True(over.HasExpired(Tokyo));
            Assert.False(over.CanJoin(Tokyo));

            var zone = TimeZoneInfo.FindSystemTimeZoneById("Asia/Tokyo");
            var today = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, zone).Date;
            var nextMonth = today.AddMonths(1);
            // Each call is set at local midnight plus one minute in Tokyo, converted to UTC, so
            // the formatted time always reads 12:01 AM.
            Call At(DateTime local) => new Call(TimeZoneInfo.ConvertTimeToUtc(local.AddMinutes(1), zone), "c", "a", "b");
            Assert.Equal("Today 12:01 AM", At(today).GetScheduledDateTimeFormatted(Tokyo));
            // Next month's call uses the long "weekday, month day," form, while the figures
            // variant uses MM/dd/yyyy followed by a space.
            Assert.Equal(nextMonth.ToString("dddd, MMMM d", CultureInfo.InvariantCulture) + ", 12:01 AM", At(nextMonth).GetScheduledDateTimeFormatted(Tokyo));
            Assert.Equal(nextMonth.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 12:01 AM", At(nextMonth).GetScheduledDateTimeFormattedFigures(Tokyo));
        }

        [Fact]
        public void CallRequestExpiresFiveMinutesAfterItIsSaved()
        {
            var before = DateTime.UtcNow;
            var request = new CallRequest("c", "caller", "callee", "Ann Lee");
            // The expected expiry falls between before and after plus five minutes, because the
            // constructor runs between those two readings.
            Assert.InRange(request.ExpireAtDateTime, before.AddMinutes(5), DateTime.UtcNow.AddMinutes(5));
        }

        [Fact]
        public void CompanyAllowsEveryCallToActionByDefault()
        {
            var allowed = (ProjectCTA)new Company("c").AllowedProjectOverviewCta;
            // Casting to the flags enum and testing HasFlag for every defined value proves the
            // default mask enables all of them.
            Assert.All(Enum.GetValues<ProjectCTA>(), cta => Assert.True(allowed.HasFlag(cta)));
        }

        [Fact]
        public void MessagesCountTheirSenderAsViewer()
        {
            // The direct-message constructor adds the sender s to Viewers and joins the first and
            // last names with one space for SenderFullName.
            var direct = new Message("hi", "s", "r", MessageCategory.Text, null, "Ann", "Lee", "c");
            Assert.Equal(new[] { "s" }, direct.Viewers);
            Assert.Equal("Ann Lee", direct.SenderFullName);

            var user = new User("u") { FirstName = "Bo", CompanyId = "c" };
            // The project-message constructor takes sender, first name and company from the User,
            // and leaves ReceiverId as an empty string rather than null.
            var project = new Message("hi", MessageCategory.File, user, "f", "p");
            Assert.Equal(("u", "Bo", "c", "", "p"), (project.SenderId, project.SenderFirstName, project.CompanyId, project.ReceiverId, project.ProjectId));
            Assert.Equal(new[] { "u" }, project.Viewers);

            // The system-message constructor leaves the sender as an empty string and has no
            // viewers.
            var system = new Message("done", MessageCategory.Text, "c", "p");
            Assert.Equal("", system.SenderId);
            Assert.Empty(system.Viewers);
            // Count keeps only ids of length 32 from the distinct set, so a result of 3 means all
            // three ids differ and all are 32 characters long.
            Assert.Equal(3, new[] { direct.Id, project.Id, system.Id }.Distinct().Count(id => id.Length == 32));
        }
    }
}
