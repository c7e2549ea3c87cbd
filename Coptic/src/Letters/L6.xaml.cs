/*
 * Page that leaves by back (pop modal, no animation) or home (new main page).
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L6 : ContentPage
	{
		public int Taps;

		public L6 ()
		{
			InitializeComponent ();
		}

		private void Back_OnTapped(object sender, EventArgs e){
			Taps++;
			// Navigates only when Taps was zero on entry; it is reset to zero right after.
			if (Taps == 1) {
				Navigation.PopModalAsync (false);
			}
			Taps = 0;
		}

		private void Home_OnTapped(object sender, EventArgs e){
			Taps++;
			if (Taps == 1) {
				Application.Current.MainPage = new Views.MainPage ();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync (false);
			// True marks the press as handled.
			return true;
		}
	}
}
