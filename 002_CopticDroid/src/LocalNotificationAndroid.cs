using System;
using Android.App;
using Android.Content;
using Android.Media;
using Xamarin.Forms;
using Android.Net;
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
        public void SendLocalNotification(string title, string description, int iconID)
        {
            var uri = Android.Net.Uri.Parse("http://shop.example/coptic");
            var intent = new Intent(Intent.ActionView);
            intent.SetData(uri);

            // Request code 0 and no flags, so repeated calls reuse the same pending intent;
            // tapping opens the shop page in a browser.
            var pendintIntent = PendingIntent.GetActivity( Application.Context, 0, intent,0);

            var builder = new Notification.Builder(Application.Context)
                .SetContentTitle(title)
                .SetContentText(description)
                .SetSmallIcon(Resource.Drawable.logo)
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetVibrate(new long[] { 1000, 1000 })
                .SetDefaults(NotificationDefaults.All)
                .SetContentIntent(pendintIntent)
                .SetAutoCancel(true);

            // The action button fires the same pending intent as tapping the notification body.
            builder.AddAction(new Notification.Action (Resource.Drawable.logo, "Check mass buckets",(pendintIntent)));
            var notification = builder.Build();
            var notificationManager = Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;

            // Fixed id 0 means each new notification replaces the previous one instead of
            // stacking.
            notificationManager.Notify(0, notification);            
        }
    }
}
