/*
 * Code-behind for a compiled XAML page whose handlers close the page, replace the app's main page
 * with a new MainPage, or handle the hardware back button.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class R6 : ContentPage
	{
        public int Taps;

		public R6 ()
		{
			InitializeComponent ();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            // Navigation happens only when Taps was 0 on entry, and Taps is reset to 0 afterwards
            // either way.
            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }

        void Home_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                // Replacing MainPage discards the current navigation stack, including this modal.
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the press as handled, so the default back action does not also
            // run.
            return true;
        }
    }
}
