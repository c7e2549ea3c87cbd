/*
 * A page whose back controls close it as a modal page without animation, and whose home control
 * replaces the whole app's main page with a new MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L24 : ContentPage
	{
		public int Taps;
		public L24 ()
		{
			InitializeComponent (); 
		}

		void Back_OnTapped (object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
				Navigation.PopModalAsync(false);
			}
			// Resetting here means the next tap again counts as the first.
			Taps = 0;
		}
		void Home_OnTapped (object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
				Application.Current.MainPage = new Views.MainPage ();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed ()
		{
			Navigation.PopModalAsync(false);
			// Returning true marks the press handled, so the platform's default back action does
			// not also run.
			return true;
		} 
	}
}
