/*
 * Letter page: Back taps and the hardware back button pop it as a modal without animation; Home
 * replaces the root page with a new MainPage.
 */
using Coptic.Views;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L12 : ContentPage
	{
        public int Taps;

        public L12 ()
		{
			InitializeComponent ();
		}

        private void Back_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)

                Navigation.PopModalAsync(false);

            // Reset to zero, so each tap again reaches one.
            Taps = 0;

        }

        private void Home_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
                Application.Current.MainPage = new MainPage();
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // True marks the press handled, skipping default back behavior.
            return true;
        }
    }
}
