// Stand-in for the Android SDK's Android.Content: contexts, their system services, and intents.
using Android.App;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract class Context
    {
        public const string NotificationService = "notification";
        public const string InputMethodService = "input_method";

        // The system services of this process, shared by every context as on Android.
        static readonly NotificationManager notificationManager = new NotificationManager();
        static readonly InputMethodManager inputMethodManager = new InputMethodManager();

        /// <summary>
        /// Knows only two service names, unlike Android's Context, which serves many more and gives
        /// null only for unknown ones.
        /// </summary>
        public object GetSystemService(string name)
        {
            switch (name)
            {
                case NotificationService: return notificationManager;
                case InputMethodService: return inputMethodManager;
                default: return null;
            }
        }
    }

    public sealed class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action) => Action = action;

        public string Action { get; }

        public Android.Net.Uri Data { get; private set; }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }
}
