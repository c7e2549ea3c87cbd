/*
 * Code-behind for a letter page: the back control and the hardware back button pop this modal page
 * without animation, and the home control replaces the app's main page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L4 : ContentPage
    {
        public int Taps = 0;

        public L4()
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
            // Returning true marks the press as handled, so Xamarin.Forms skips its own default
            // back navigation.
            return true;
        }
    }
}
