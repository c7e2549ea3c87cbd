/*
 * Letter page whose back, home and hardware-back handlers leave it; back paths pop this modal
 * without animation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L30 : ContentPage
	{
		public int Taps = 0;

		public L30 ()
		{
			InitializeComponent ();
		}

		void Back_OnTapped(object sender, System.EventArgs e)
		{
			Taps++;
			// Navigates only when the counter reads 1 after incrementing.
			if (Taps == 1) {
				Navigation.PopModalAsync (false);
			}
			Taps = 0;
		}

		void Home_OnTapped(object sender, System.EventArgs e)
		{
			Taps++;
			if (Taps == 1) {
				Application.Current.MainPage = new Coptic.Views.MainPage ();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync (false);
			// True marks the press handled, skipping default back handling.
			return true;
		}
	}
}
