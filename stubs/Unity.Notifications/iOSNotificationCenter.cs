// Stand-in for Unity Mobile Notifications (Unity.Notifications.iOS): the number on the app icon's badge, kept by
// the device (here: for the run).
namespace Unity.Notifications.iOS
{
    public static class iOSNotificationCenter
    {
        public static int ApplicationBadge { get; set; }
    }
}
