/*
 * A modal letter page whose Back and Home taps close it or replace the app's main page, guarded by
 * a shared tap counter.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L23 : ContentPage
    {
        public int Taps;
        public L23()
        {
            InitializeComponent();
        }

        private void Back_OnTapped(object sender, EventArgs e)
        {
            ++Taps;
            // Taps resets after every tap, so this passes whenever it started at 0; a nonzero
            // value set from outside skips one navigation.
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }

            Taps = 0;
        }

        private void Home_OnTapped(object sender, EventArgs e)
        {
            ++Taps;
            if (Taps == 1)
            {
                // Replacing MainPage swaps out the root page rather than popping only this modal.
                Application.Current.MainPage = new MainPage();
            }

            Taps = 0;
        }
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the press as handled, so the platform skips its own back
            // navigation.
            return true;
        }
    }
}
