/*
 * Closes this page when the back control or hardware back button is used, without animation, or
 * swaps the app's root to a new MainPage for home.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L9 : ContentPage
    {
        public int Taps;
        public L9()
        {
            InitializeComponent();

        }

        void Back_OnTapped(object sender, EventArgs e)
        {

            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);

            }
            // With no outside change to Taps, this reset makes the check above pass on every tap.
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
            // True marks the press handled, so the platform's default back action does not also
            // run.
            return true;
        }
    }
}
