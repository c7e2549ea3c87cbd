/*
 * Page whose back tap pops it off the modal stack without animation, while its home tap swaps in a
 * new MainPage as the app root.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L7 : ContentPage
	{
		public int Taps;

		public L7 ()
		{
			InitializeComponent ();
		}

		void Back_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1) {
				Navigation.PopModalAsync(false);
			}
			Taps = 0;
		}

		void Home_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1) {
				Application.Current.MainPage = new MainPage();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync(false);
			// Returning true stops the platform's default back handling once the modal is popped.
			return true;
		}
	}
}
