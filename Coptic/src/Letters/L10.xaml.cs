/*
 * A page whose back tap and hardware back button pop it from the modal stack without animation,
 * and whose home tap replaces the app's main page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Coptic;
using Coptic.Views;

namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L10 : ContentPage
	{
		public int Taps;

		public L10 ()
		{
			InitializeComponent ();
		}


		void Back_OnTapped(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1)
			{
				Navigation.PopModalAsync (false);
			}
			// Resetting here means navigation runs only when Taps was zero on entry.
			Taps = 0;
		}

		void Home_OnTapped(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1)
			{
				Application.Current.MainPage = new MainPage ();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed ()
		{
			Navigation.PopModalAsync (false);

			// Returning true stops the platform's default back handling.
			return true;
		}
	}
}
