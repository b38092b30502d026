/*
 * Wraps one Activity as the per-row item that the activity cells bind to.
 */
using App;

namespace SalespersonActivityListScroller
{
    public class Data
    {
        public Activity activity;

        public Data(Activity activity)
        {
            this.activity = activity;
        }
    }
}
