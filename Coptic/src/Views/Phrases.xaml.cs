/*
 * Page code-behind whose back and home taps leave the page, by an unanimated modal pop or by
 * replacing the app's main page.
 */
using Coptic.Views;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Phrases : ContentPage
    {
        public int Taps; 

        public Phrases()
        {
            InitializeComponent();
        }
        private void Back_OnTapped(object sender, EventArgs e)
        {
            // Taps is reset to 0 below, so the check passes whenever it was 0 on entry.
            Taps += 1;

            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }

            Taps = 0; 
        }

        private void Home_OnTapped(object sender, EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                App.Current.MainPage = new MainPage();
            }

            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the hardware back press as handled, so only this modal pop
            // runs.
            return true;
        }
    }
}
