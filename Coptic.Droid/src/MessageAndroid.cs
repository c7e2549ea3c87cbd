/*
 * Hides the soft keyboard through the input method manager when the current Forms context is an
 * activity, then clears focus from the window's root view.
 */
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Coptic.Droid;

[assembly: Dependency(typeof(MessageAndroid))]
namespace Coptic.Droid
{
    public class MessageAndroid: IMessage
    {
        public void HideKeyboard()
        {
            Context context = Forms.Context;
            var inputMethodManager = context.GetSystemService(Context.InputMethodService) as InputMethodManager;

            if (inputMethodManager != null && context is Android.App.Activity activity)
            {
                // The token is null when no view has focus.
                var token = activity.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(token, 0);

                activity.Window.DecorView.ClearFocus();
            }
        }
    }
}
