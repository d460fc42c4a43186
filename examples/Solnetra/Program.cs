/*
 * The binding library's example. There is no JVM here, so Solnetra's calls are answered by the
 * JNI stand-in (stubs/Android/Jni): it sets the app id and reads it back, registers for pushes,
 * sends a tags bundle, builds and schedules a local notification, and prints what comes back and
 * the log of the JNI calls made.
 */
using System;
using Android.Runtime;
using Solnetra;
using Solnetra.Notification;
using SolnetraTags = Solnetra.Tags.Tags;

namespace SolnetraExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var manager = PushNotificationsManager.Instance;
            manager.AppId = args.Length > 0 ? args[0] : "4F0C2-1A2B3";
            Console.WriteLine("App id: " + manager.AppId);

            manager.RegisterForPushNotifications();

            var tags = SolnetraTags.IntTag("guidelines_read", 12);
            manager.SendTags(tags);
            Console.WriteLine("Tags sent: " + tags);

            var notification = new LocalNotification.Builder()
                .SetMessage("New guidelines are available")
                .SetDelay(60)
                .SetTag("update")
                .Build();
            var request = manager.ScheduleLocalNotification(notification);
            Console.WriteLine("Scheduled: " + request);

            Console.WriteLine("JNI calls:");
            foreach (var call in JniObjectTable.CallLog)
                Console.WriteLine("  " + call);
        }
    }
}
