// Stand-in for the Android SDK's Android.App: activities, the application context and
// notifications. Notifications are kept by NotificationManager instead of being drawn. As on
// Android 12 (Build.VERSION), a pending intent needs a mutability flag and a notification is
// posted only in a channel that the app has created.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        public Window Window { get; } = new Window();

        public View CurrentFocus => Window.CurrentFocus;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>What the system calls to create the activity (here the device).</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public sealed class PendingIntent
    {
        PendingIntent(Intent intent) => Intent = intent;

        /// <summary>The intent that firing this pending intent starts.</summary>
        public Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // This stub tests the device's version, while Android applies this rule by the version
            // the app targets.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.S && (flags & (PendingIntentFlags.Immutable | PendingIntentFlags.Mutable)) == 0)
                throw new ArgumentException("From Android 12 on, a PendingIntent needs PendingIntentFlags.Immutable or PendingIntentFlags.Mutable.");
            return new PendingIntent(intent);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Immutable = 0x04000000,
        Mutable = 0x02000000
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    public sealed class NotificationChannel
    {
        /// <summary>
        /// Name and importance are dropped in this stub; Android's NotificationChannel keeps both,
        /// and importance sets how its notifications interrupt the user.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) => Id = id;

        public string Id { get; }
    }

    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1
    }

    public sealed class Notification
    {
        public string Title { get; private set; }
        public string Text { get; private set; }
        public int SmallIcon { get; private set; }
        public Android.Net.Uri Sound { get; private set; }
        public long[] Vibrate { get; private set; }
        public NotificationDefaults Defaults { get; private set; }
        public string ChannelId { get; private set; }
        public PendingIntent ContentIntent { get; private set; }
        public bool AutoCancel { get; private set; }
        public IReadOnlyList<Action> Actions { get; private set; }

        public sealed class Action
        {
            public Action(int icon, string title, PendingIntent intent)
            {
                Icon = icon;
                Title = title;
                Intent = intent;
            }

            public int Icon { get; }
            public string Title { get; }
            public PendingIntent Intent { get; }
        }

        public sealed class Builder
        {
            readonly Notification notification = new Notification();
            readonly List<Action> actions = new List<Action>();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetSound(Android.Net.Uri sound) { notification.Sound = sound; return this; }
            public Builder SetVibrate(long[] pattern) { notification.Vibrate = pattern; return this; }
            public Builder SetDefaults(NotificationDefaults defaults) { notification.Defaults = defaults; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetChannelId(string channelId) { notification.ChannelId = channelId; return this; }
            public Builder AddAction(Action action) { actions.Add(action); return this; }

            public Notification Build()
            {
                notification.Actions = actions.ToArray();
                return notification;
            }
        }
    }

    /// <summary>
    /// Keeps the posted notifications by id; a new one replaces the one with its id. From Android 8
    /// on, a notification whose channel has not been created is dropped.
    /// </summary>
    public sealed class NotificationManager
    {
        readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        public IReadOnlyDictionary<int, Notification> Posted => posted;

        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;

        public void Notify(int id, Notification notification)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O && (notification.ChannelId == null || !channels.ContainsKey(notification.ChannelId)))
                return;
            posted[id] = notification;
        }
    }
}
