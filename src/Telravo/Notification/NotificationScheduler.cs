/*
 * Schedules and cancels Android local notifications by looking up a named builder from the Area730
 * AndroidNotifications plugin. A static list of scheduled IDs stops the same notification from
 * being scheduled twice. The three Schedule methods repeat one sequence: fetch the builder, set a
 * fixed color, apply a delay when it is nonzero, build, and schedule only if the ID is not yet
 * tracked. Cancelling by name removes its ID, and each cancel-all variant clears the list to
 * match. The list exists only in memory, so it starts empty on each run.
 */
namespace Telravo.Notification
{
    using System.Collections.Generic;
    using Area730.Notifications;

    class NotificationScheduler
    {
        /// <summary>
        /// Shared by every method here. It holds the IDs scheduled through this class and not yet
        /// cancelled here, and because it is public, outside edits change the duplicate checks.
        /// </summary>
        public static List<int> ScheduledIds = new List<int>();


        public static void CancelAllNotifications()
        {
            AndroidNotifications.cancelAll();
            // Clearing the list after cancelAll keeps later Schedule calls from being blocked by
            // stale IDs.
            ScheduledIds.Clear();
        }

        /// <summary>
        /// An unknown name gives a null builder, and the call then does nothing. A delay of 0 skips
        /// setDelay, leaving the builder's own setting.
        /// </summary>
        public static void ScheduleAlertNotification(string name, long delay = 0)
        {
            NotificationBuilder builder = AndroidNotifications.GetNotificationBuilderByName(name);
            if (builder != null)
            {
                builder.setColor("#ae1e21");
                if (delay != 0) builder.setDelay(delay);
                Notification notification = builder.build();

                // Duplicate guard: if the built ID is already listed, nothing is scheduled and the
                // new delay is ignored until the ID is cancelled.
                if (!ScheduledIds.Contains(notification.ID))
                {
                    AndroidNotifications.scheduleNotification(notification);
                    ScheduledIds.Add(notification.ID);
                }
            }
        }

        /// <summary>
        /// Same steps as ScheduleAlertNotification.
        /// </summary>
        public static void ScheduleAmuletNotification(string name, long delay = 0)
        {
            NotificationBuilder builder = AndroidNotifications.GetNotificationBuilderByName(name);
            if (builder != null)
            {
                builder.setColor("#ae1e21");
                if (delay != 0) builder.setDelay(delay);
                Notification notification = builder.build();

                if (!ScheduledIds.Contains(notification.ID))
                {
                    AndroidNotifications.scheduleNotification(notification);
                    ScheduledIds.Add(notification.ID);
                }
            }
        }

        public static void CancelNotificationByName(string name)
        {
            NotificationBuilder builder = AndroidNotifications.GetNotificationBuilderByName(name);
            if (builder != null)
            {
                // The notification is built only to obtain its ID for cancelling and for removing
                // it from the list.
                Notification notification = builder.build();
                AndroidNotifications.cancelNotification(notification);
                // List.Remove drops only the first match, which is enough because the Schedule
                // guard keeps IDs unique.
                if (ScheduledIds.Contains(notification.ID)) ScheduledIds.Remove(notification.ID);
            }
        }

        public static void ScheduleLevelUpNotification(string name, long delay = 0)
        {
            NotificationBuilder builder = AndroidNotifications.GetNotificationBuilderByName(name);
            if (builder != null)
            {
                builder.setColor("#ae1e21");
                if (delay != 0) builder.setDelay(delay);
                Notification notification = builder.build();

                if (!ScheduledIds.Contains(notification.ID))
                {
                    AndroidNotifications.scheduleNotification(notification);
                    ScheduledIds.Add(notification.ID);
                }
            }
        }

        /// <summary>
        /// Unlike the cancelAll methods, this leaves ScheduledIds unchanged, so tracked IDs still
        /// block rescheduling.
        /// </summary>
        public static void ClearNotificationBuilders()
        {
            AndroidNotifications.clearAll();
        }


        /// <summary>
        /// Same effect as CancelAllNotifications; the later cancel-all methods repeat this pair of
        /// calls.
        /// </summary>
        public static void ResetNotifications()
        {
            AndroidNotifications.cancelAll();
            ScheduledIds.Clear();
        }


        public static void ClearNotificationTray()
        {
            AndroidNotifications.clearAll();
        }


        public static void ClearNotificationQueue()
        {
            AndroidNotifications.clearAll();
        }


        public static void CancelAllAndReset()
        {
            AndroidNotifications.cancelAll();
            ScheduledIds.Clear();
        }


        public static void ResetAllNotifications()
        {
            AndroidNotifications.cancelAll();
            ScheduledIds.Clear();
        }


        public static void CancelPendingNotifications()
        {
            AndroidNotifications.cancelAll();
            ScheduledIds.Clear();
        }


        public static void CancelQueuedNotifications()
        {
            AndroidNotifications.cancelAll();
            ScheduledIds.Clear();
        }
    }
}
