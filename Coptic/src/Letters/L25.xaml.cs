/*
 * Letter page whose back tap and hardware back button close it, while the home tap returns to a
 * new main page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class L25 : ContentPage
    {
        public int Taps;
        public L25()
        {
            InitializeComponent();
        }
        private void Back_OnTapped(object sender, System.EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }
        private void Home_OnTapped(object sender, System.EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                // Replacing the root page discards this page along with its navigation stack.
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the press as handled, so the platform's default back action
            // does not also run.
            return true;
        }
    }
}
