/*
 * Page that closes itself as a modal without animation, or swaps the app's main page for a new
 * MainPage, with a shared tap counter gating both tap handlers.
 */
using System;
using System.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Coptic.Views;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L27 : ContentPage
    {
        public int Taps = 0;
        public L27 ()
		{
			InitializeComponent ();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            // Acts only if Taps was 0 on entry, since each handler resets it to 0.
            if (Taps == 1)
            {
                this.Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }

        void Home_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // True marks the back press as handled, skipping the default back action.
            return true;
        }
    }
}
