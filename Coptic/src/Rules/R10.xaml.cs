/*
 * A XAML-compiled content page whose tap handlers either close it as a modal page or replace the
 * app's main page with a new MainPage, while the hardware back button also closes the modal.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R10 : ContentPage
    {
        public int Taps;

        public R10()
        {
            InitializeComponent();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            // Acts only when the counter reaches exactly one, then resets it.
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
                Application.Current.MainPage = new Views.MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the back press as handled.
            return true;
        }
    }
}
