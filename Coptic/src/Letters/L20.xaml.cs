/*
 * A page that dismisses itself when back is tapped or the hardware back button is pressed, and
 * returns to a new main page when home is tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L20 : ContentPage
    {
        public int Taps;
        public L20()
        {
            InitializeComponent();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            this.Taps++;
            if (this.Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            // The counter is reset after every tap, so each later tap starts again from zero.
            this.Taps = 0;
        }

        void Home_OnTapped(object sender, EventArgs e)
        {
            this.Taps++;
            if (this.Taps == 1)
            {
                // Replacing MainPage drops the current navigation stack, including this modal
                // page.
                Application.Current.MainPage = new MainPage();
            }
            this.Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the press as handled, so the platform's default back handling
            // does not also run.
            return true;
        }
    }
}
