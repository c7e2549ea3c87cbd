/*
 * Modal page with an XAML-loaded header: tapping back closes the modal without animation, tapping
 * home replaces the app's main page with a new MainPage, and the hardware back button also pops
 * the modal.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R4 : ContentPage
    {
        public int Taps;

        public R4()
        {
            InitializeComponent();
        }

        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(R4));
            Header = this.FindByName<global::Xamarin.Forms.Label>("Header");
        }

        private void Back_OnTapped(object sender, EventArgs e)
        {
            // Taps is reset to zero at the end, so navigation runs whenever the count was zero
            // before this tap.
            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }

        private void Home_OnTapped(object sender, EventArgs e)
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
            // Returning true stops the default back handling.
            return true;
        }
    }
}
