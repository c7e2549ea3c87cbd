/*
 * XAML page code-behind where the back tap and the hardware back button close this modal page
 * without animation, and the home tap replaces the app's main page with a new MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Coptic.Views;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R8 : ContentPage
    {
        public int Taps;

        public R8()
        {
            InitializeComponent();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            // Taps is reset to zero at the end of each handler, so the action runs whenever Taps
            // is zero on entry.
            Taps = Taps + 1;

            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }

            Taps = 0;
        }
        void Home_OnTapped(object sender, EventArgs e)
        {
            Taps = Taps + 1;

            if (Taps == 1)
            {
                Xamarin.Forms.Application.Current.MainPage = new MainPage();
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
