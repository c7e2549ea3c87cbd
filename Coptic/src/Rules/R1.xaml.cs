/*
 * Page that closes itself when its back control or the hardware back button is used, and replaces
 * the app's main page with a new MainPage when home is tapped.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class R1 : ContentPage
	{
		public int Taps;

		public R1 ()
		{
			InitializeComponent ();
		}

		void Back_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			// Acts only if Taps was 0 before this tap; the pop is not awaited, and Taps is reset
			// right after.
			if (Taps == 1) Navigation.PopModalAsync(false);
			Taps = 0;
		}

		void Home_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1) Application.Current.MainPage = new MainPage();
			Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync(false);
			// Returning true marks the press as handled, so the default back action does not also
			// run.
			return true;
		}
	}
}
