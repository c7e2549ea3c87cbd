/*
 * Code-behind for a modally shown XAML page whose back and home taps either close the page or
 * install a new MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;
namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L21 : ContentPage
    {
        public int Taps = 0;
        /// <summary>
        /// Closes this modal page without animation; returning true stops the default back
        /// handling.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            return true;
        }

        public L21()
        {
            InitializeComponent();
        }

        private void Back_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            // The counter is reset at the end of each handler, so every tap starts counting from
            // zero.
            Taps = 0;

        }

        private void Home_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                // Replacing MainPage discards the current navigation stack, including this page.
                App.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }
    }
}
