/*
 * Page whose back and home taps either close this modal page or replace the app's root with a new
 * MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Numbers : ContentPage
	{
		public int Taps;

		public Numbers()
		{
			InitializeComponent();
		
		}

		void Back_OnTapped(object sender, EventArgs e)
		{
			Taps ++;
			if (Taps == 1)
			{
				Navigation.PopModalAsync(false);
			}
			// The counter goes back to zero at the end of every tap.
			Taps = 0;
		}

		void Home_OnTapped(object sender, EventArgs e)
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
			// Returning true marks the hardware back press as handled, so the default back action
			// does not also run.
			return true;
		}
	}
}
