/*
 * Letter page whose Back tap and hardware back button close it as a modal without animation, while
 * Home replaces the app's root page with a new MainPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class L5 : ContentPage
    {
		public int Taps;

        public L5 ()
        {
            InitializeComponent ();
        }
        private void Back_OnTapped(object sender, EventArgs e)
        {
            // Navigation runs only when the counter reaches 1; resetting it to 0 afterwards makes
            // each tap start from zero.
            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }
        private void Home_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                Application.Current.MainPage = new Views.MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // True marks the press as handled, so the default back action does not also run.
            return true;
        }      
    }
}
