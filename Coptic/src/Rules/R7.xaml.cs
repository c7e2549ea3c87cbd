/*
 * Closes this modal page without animation on back taps or the hardware back button, or replaces
 * the app's main page with a new MainPage on home taps.
 */
namespace Coptic.Rules {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class R7 : ContentPage {
        
        /// <summary>
        /// Each handler resets this to zero after its tap, so the handler acts when its own
        /// increment makes it one.
        /// </summary>
        public int Taps;

        public R7() {
            InitializeComponent();
        }
        
        private void Back_OnTapped(object sender, EventArgs e) {
            Taps++;
            if(Taps == 1)
                Navigation.PopModalAsync(false);
            Taps = 0;
        }

        private void Home_OnTapped(object sender, EventArgs e) {
            Taps++;
            if(Taps == 1)
                Application.Current.MainPage = new Coptic.Views.MainPage();
            Taps = 0;
        }

        /// <summary>
        /// Returning true marks the press handled, so the default back navigation does not also
        /// run.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            Navigation.PopModalAsync(false);
            return true;
        }
    }
}
