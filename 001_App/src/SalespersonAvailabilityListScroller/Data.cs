/*
 * Pairs one schedule with its salesperson, so each row can compare the schedule against that
 * salesperson's active schedule.
 */
using App;

namespace SalespersonAvailabilityListScroller
{
    public class Data
    {
        public Schedule schedule;
        public User salesperson;

        public Data(Schedule schedule, User salesperson)
        {
            this.schedule = schedule;
            this.salesperson = salesperson;
        }
    }
}
