using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    public delegate void FilterActivities_OnFilterApplied(ActivityFilter filter);
    public delegate void FilterActivities_OnCancel();

    /// <summary>
    /// What the activity feed shows: with no status set every status passes, otherwise an activity passes
    /// one of the set ones; From and To bound the scheduled day in the user's time zone, both included.
    /// </summary>
    public class ActivityFilter
    {
        public bool Completed;
        public bool Uncompleted;
        public bool Late;
        public DateTime? FromDate;
        public DateTime? ToDate;

        public ActivityFilter() { }

        public ActivityFilter(ActivityFilter other)
        {
            (Completed, Uncompleted, Late, FromDate, ToDate) = (other.Completed, other.Uncompleted, other.Late, other.FromDate, other.ToDate);
        }

        public List<Activity> ApplyFilter(List<Activity> activities, User user)
        {
            return activities.Where(activity =>
            {
                DateTime day = DateTimeUtility.ToLocalTime(activity.ScheduledDateTime, user).Date;
                bool anyStatus = Completed || Uncompleted || Late;
                bool status = (Completed && activity.IsCompleted) || (Uncompleted && !activity.IsCompleted) || (Late && !activity.IsCompleted && activity.IsLate(user));
                return (!anyStatus || status) && (FromDate == null || day >= FromDate.Value.Date) && (ToDate == null || day <= ToDate.Value.Date);
            }).ToList();
        }
    }
}
