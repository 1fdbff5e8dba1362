// Plain stand-in of the JPush push-notification SDK (namespace JPush): a local notification is only kept in
// Scheduled; nothing is shown on a device.
using System.Collections.Generic;

namespace JPush
{
    public static class JPushBinding
    {
        public class LocalNotification
        {
            public int BuilderId, NotificationId, BroadcastTime;
            public string Title, Content, Extras;
        }

        public static readonly List<LocalNotification> Scheduled = new List<LocalNotification>();

        public static void AddLocalNotification(int builderId, string title, string content, int notificationId, int broadcastTime, string extrasStr)
        {
            Scheduled.Add(new LocalNotification { BuilderId = builderId, Title = title, Content = content, NotificationId = notificationId, BroadcastTime = broadcastTime, Extras = extrasStr });
        }
    }
}
