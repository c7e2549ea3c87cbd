/*
 * Shows a new MainPage as the app's first page when the app is constructed.
 */
using Coptic.Views;
using Xamarin.Forms;

namespace Coptic
{
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
