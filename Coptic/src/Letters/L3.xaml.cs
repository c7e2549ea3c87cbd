/*
 * A letter page whose back controls close it as a modal without animation, and whose home control
 * replaces the app's root page with a new MainPage.
 */
namespace Coptic.Letters
{
    using System;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml.Diagnostics;

	using Coptic.Views;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L3 : ContentPage
    {
        /// <summary>
        /// Each tap handler sets this back to 0 before returning, so its branch runs whenever a tap
        /// starts at zero.
        /// </summary>
        public int Taps = 0;

        public L3()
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
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the hardware back press as handled, so default back navigation
            // does not also run.
            return true;
        }
    }
}
