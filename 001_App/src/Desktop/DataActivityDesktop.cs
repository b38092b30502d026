using App;

namespace Desktop
{
    /// <summary>
    /// One activity of the desktop list and its customer (null when not found).
    /// </summary>
    public class DataActivityDesktop
    {
        public Activity Activity;
        public User User;

        public DataActivityDesktop(Activity activity, User user)
        {
            Activity = activity;
            User = user;
        }
    }
}
