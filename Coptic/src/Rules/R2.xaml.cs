/*
 * Rule page shown modally; its back and home taps either pop it without animation or make a new
 * MainPage the app's root.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R2 : ContentPage
    {
        /// <summary>
        /// Each handler raises this from 0 to 1, navigates only at exactly 1, then resets it to 0.
        /// </summary>
        public int Taps = 0;
        public R2()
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
    
            // Returning true marks the hardware back press as handled, so only the unanimated pop
            // above runs.
            return true;
        }
    }
}
