/*
 * Letter page whose taps either close this modal page or replace the app's root page with a fresh
 * home page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L26 : ContentPage
    {
        public int Taps = 0;

        public L26()
        {
            InitializeComponent();
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            // Each handler resets the counter to zero before returning, so this check sees one on
            // every tap.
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

        /// <summary>
        /// Returning true marks the hardware back press as handled, so only this modal pop runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            return true;
        }
    }
}
