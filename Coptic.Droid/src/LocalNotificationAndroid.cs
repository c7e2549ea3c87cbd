using System;
using Android.App;
using Android.Content;
using Android.Media;
using Xamarin.Forms;
using Android.Net;
using Android.OS;
using Coptic.Droid;
using Application = Android.App.Application;

[assembly: Dependency(typeof(LocalNotificationAndroid))]
namespace Coptic.Droid
{
    /// <summary>
    /// Android implementation of ILocalNotifications, registered with the Xamarin.Forms
    /// DependencyService by the assembly attribute above.
    /// </summary>
    public class LocalNotificationAndroid : ILocalNotifications
    {
        const string ChannelId = "coptic";

        public void SendLocalNotification(string title, string description, int iconID)
        {
            var uri = Android.Net.Uri.Parse("http://shop.example/coptic");
            var intent = new Intent(Intent.ActionView);
            intent.SetData(uri);

            // Request code 0, so repeated calls reuse the same pending intent; tapping opens the
            // shop page in a browser. Android 12 and newer require the mutability flag.
            var pendingIntent = PendingIntent.GetActivity( Application.Context, 0, intent, PendingIntentFlags.Immutable);

            var builder = new Notification.Builder(Application.Context)
                .SetContentTitle(title)
                .SetContentText(description)
                .SetSmallIcon(Resource.Drawable.logo)
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetVibrate(new long[] { 1000, 1000 })
                .SetDefaults(NotificationDefaults.All)
                .SetContentIntent(pendingIntent)
                .SetAutoCancel(true);

            // The action button fires the same pending intent as tapping the notification body.
            builder.AddAction(new Notification.Action (Resource.Drawable.logo, "Check mass buckets", pendingIntent));
            // Android 8 and newer drop a notification that is not in a channel the app has created.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                builder.SetChannelId(ChannelId);
            var notification = builder.Build();
            var notificationManager = Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                notificationManager.CreateNotificationChannel(new NotificationChannel(ChannelId, "اللغة القبطية", NotificationImportance.Default));

            // Fixed id 0 means each new notification replaces the previous one instead of
            // stacking.
            notificationManager.Notify(0, notification);            
        }
    }
}
