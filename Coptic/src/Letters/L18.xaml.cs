/*
 * Letter page shown modally, whose back and home taps either close it or replace the app's root
 * page with a new MainPage.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L18 : ContentPage
    {
        public int Taps;

        public L18()
        {
            this.InitializeComponent();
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
                // Replacing the root page drops the whole navigation stack, this modal page
                // included.
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the hardware back press as handled, so only the unanimated
            // modal pop above runs.
            return true;
        }
    }
}
