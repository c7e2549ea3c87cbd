/*
 * Closes this modal page when back is tapped or the hardware back button is pressed, and makes a
 * new MainPage the app root when home is tapped.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L14 : ContentPage
	{
		public int Taps;

		public L14 ()
		{
			InitializeComponent ();
		}

		void Back_OnTapped (object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1) {
				Navigation.PopModalAsync (false);
			}
			Taps = 0;
		}

		void Home_OnTapped (object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1) {
				Application.Current.MainPage = new Coptic.Views.MainPage ();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed ()
		{
			Navigation.PopModalAsync (false);
			// Returning true marks the back press as handled, so the default back handling doesn't
			// also run.
			return true;
		}
	}
}
