// Stand-in for the Area730 Android local notifications plugin (Area730.Notifications): there is no device tray here.
// The notifications the game defined in the plugin's editor window (its NotificationList asset, a data file at
// Resources/Area730/NotificationList) give the builders by name; scheduled notifications are kept in a list (Scheduled)
// until cancelled, and each schedule and cancel is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Area730.Notifications
{
    /// <summary>One notification as defined in the plugin's window.</summary>
    [Serializable]
    public class NotificationInstance
    {
        public string name;
        public int id;
        public string title;
        public string body;
        public string color;
        public long delay;
    }

    /// <summary>The plugin's settings asset: the notifications the game defined.</summary>
    public class NotificationList : ScriptableObject
    {
        public List<NotificationInstance> list = new List<NotificationInstance>();
    }

    public class Notification
    {
        public int ID { get; internal set; }
        public string Name { get; internal set; }
        public string Title { get; internal set; }
        public string Body { get; internal set; }
        public string Color { get; internal set; }
        /// <summary>Milliseconds from scheduling to showing.</summary>
        public long Delay { get; internal set; }
    }

    public class NotificationBuilder
    {
        private readonly Notification notification;

        public NotificationBuilder(int id, string title, string body)
        {
            notification = new Notification { ID = id, Title = title, Body = body };
        }

        internal NotificationBuilder(NotificationInstance instance) : this(instance.id, instance.title, instance.body)
        {
            notification.Name = instance.name;
            notification.Color = instance.color;
            notification.Delay = instance.delay;
        }

        public NotificationBuilder setColor(string color)
        {
            notification.Color = color;
            return this;
        }

        public NotificationBuilder setDelay(long delayMilliseconds)
        {
            notification.Delay = delayMilliseconds;
            return this;
        }

        public Notification build()
        {
            return new Notification
            {
                ID = notification.ID, Name = notification.Name, Title = notification.Title, Body = notification.Body,
                Color = notification.Color, Delay = notification.Delay,
            };
        }
    }

    public static class AndroidNotifications
    {
        private static readonly List<Notification> scheduled = new List<Notification>();

        /// <summary>The notifications scheduled and not cancelled.</summary>
        public static IList<Notification> Scheduled { get { return scheduled.AsReadOnly(); } }

        public static NotificationBuilder GetNotificationBuilderByName(string name)
        {
            NotificationList settings = Resources.Load<NotificationList>("Area730/NotificationList");
            NotificationInstance instance = settings != null ? settings.list.FirstOrDefault(n => n.name == name) : null;
            return instance != null ? new NotificationBuilder(instance) : null;
        }

        public static void scheduleNotification(Notification notification)
        {
            scheduled.RemoveAll(n => n.ID == notification.ID);
            scheduled.Add(notification);
            Console.WriteLine("[notification] scheduled " + notification.ID + " in " + (notification.Delay / 1000).ToString(CultureInfo.InvariantCulture) + " s: " + notification.Title + " - " + notification.Body);
        }

        public static void cancelNotification(Notification notification)
        {
            cancelNotification(notification.ID);
        }

        public static void cancelNotification(int id)
        {
            if (scheduled.RemoveAll(n => n.ID == id) > 0)
                Console.WriteLine("[notification] cancelled " + id);
        }

        public static void cancelAll()
        {
            foreach (Notification notification in scheduled.ToList())
                cancelNotification(notification.ID);
        }

        /// <summary>Clears the shown notifications from the tray: none are shown here.</summary>
        public static void clearAll()
        {
        }
    }
}
