/*
 * Modal page whose tap handlers close it or reset the app to a new main page, with a shared tap
 * counter gating each action.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.CopticTexts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Text2 : ContentPage
    {
        public int Taps;

        public Text2()
        {
            InitializeComponent();
        }
        
        void Back_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            // Acts only when the counter is exactly 1, then resets it to 0.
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
                // Replaces the root page rather than popping this one.
                Application.Current.MainPage = new MainPage();
            }

            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true suppresses the default back handling.
            return true;
        }

    }
}
