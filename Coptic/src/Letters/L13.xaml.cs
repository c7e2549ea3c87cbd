/*
 * Letter page whose back and home taps close this modal or install a fresh MainPage, while the
 * hardware back button also pops the modal.
 */
using Coptic.Letters;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L13 : ContentPage
    {
        public int Taps;

        public L13()
        {
            InitializeComponent();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            // The reset below returns Taps to 0, so each tap counts to 1 here.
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
                Application.Current.MainPage = new MainPage();
            }

            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);

            // True marks the press handled, skipping the platform's default back action.
            return true;
        }
    }
}
