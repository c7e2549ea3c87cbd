// Stand-in for the rest of the Android SDK that Coptic.Droid calls: Android.Media,
// Android.Net, Android.OS, Android.Views and Android.Views.InputMethods. The phone runs Android 12
// (API level 31). A window keeps which of its views has focus; the input method manager keeps
// whether the soft keyboard is shown.
using System;

namespace Android.Media
{
    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) =>
            Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string text;

        Uri(string text) => this.text = text;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        O = 26,
        S = 31
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.S;
        }
    }

    public sealed class Bundle
    {
    }

    /// <summary>A token that names a window.</summary>
    public interface IBinder
    {
    }
}

namespace Android.Views
{
    public sealed class Window : Android.OS.IBinder
    {
        public Window() => DecorView = new View(this);

        /// <summary>The window's root view.</summary>
        public View DecorView { get; }

        internal View CurrentFocus { get; set; }
    }

    public class View
    {
        readonly Window window;

        public View(Window window) => this.window = window;

        /// <summary>Raised with true when this view takes focus and false when it loses it.</summary>
        public event EventHandler<bool> FocusChange;

        public Android.OS.IBinder WindowToken => window;

        public bool IsFocused => window.CurrentFocus == this;

        public bool RequestFocus()
        {
            var previous = window.CurrentFocus;
            if (previous == this)
                return true;
            window.CurrentFocus = this;
            previous?.FocusChange?.Invoke(previous, false);
            FocusChange?.Invoke(this, true);
            return true;
        }

        /// <summary>Clears the focus of this view, or of the focused view below the window's root.</summary>
        public void ClearFocus()
        {
            var focused = window.CurrentFocus;
            if (focused == null || (focused != this && this != window.DecorView))
                return;
            window.CurrentFocus = null;
            focused.FocusChange?.Invoke(focused, false);
        }
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>Keeps whether the soft keyboard is shown.</summary>
    public sealed class InputMethodManager
    {
        public bool SoftInputShown { get; private set; }

        public bool ShowSoftInput(View view, int flags)
        {
            SoftInputShown = true;
            return true;
        }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, int flags)
        {
            // As on Android, a hide request names the window that has the keyboard.
            if (windowToken == null || !SoftInputShown)
                return false;
            SoftInputShown = false;
            return true;
        }
    }
}
