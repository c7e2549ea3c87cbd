/*
 * Page for one letter, shown modally; its back and home taps and the hardware back button pop this
 * page or replace the app's main page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L22 : ContentPage
    {
        public int Taps;
        
        public L22 ()
		{
			InitializeComponent ();
		}

        private void Back_OnTapped(object sender, System.EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }

        private void Home_OnTapped(object sender, System.EventArgs e)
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
            // Returning true stops the platform's default back handling.
            return true;
        }
    }
}
