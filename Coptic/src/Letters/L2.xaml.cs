/*
 * Page whose back taps and hardware back button close it as a modal page without animation, while
 * its home tap replaces the app's main page with a new MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L2 : ContentPage
	{
		public int Taps;
		public L2 ()
		{
			InitializeComponent ();
		}
		void Back_OnTapped (object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1) {
				Navigation.PopModalAsync (false);
			}
			Taps = 0;
		}		
		void Home_OnTapped (object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1) {
				Application.Current.MainPage = new MainPage ();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed ()
		{
			Navigation.PopModalAsync (false);
			// Returning true marks the back press as handled, so the platform does no navigation
			// of its own.
			return true;
		}
	}
}
