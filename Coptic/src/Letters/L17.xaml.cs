/*
 * Letter page shown modally, whose tap handlers and hardware back button either close it or
 * replace the app's root with a fresh MainPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L17 : ContentPage
    {
        public int Taps = 0;
        public L17 ()
		{
			InitializeComponent ();
		}
        
        void Back_OnTapped(object sender, System.EventArgs e)
        {
            Taps++;
            // Taps is reset to 0 at the end of each tap, so this check passes whenever Taps was 0
            // on entry.
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }

        void Home_OnTapped(object sender, System.EventArgs e)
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
            // Returning true marks the press as handled, so only this unanimated pop runs.
            return true;
        }
    }
}
