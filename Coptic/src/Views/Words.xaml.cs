/*
 * Page code-behind: the back tap and the hardware back button pop this modal page, while the home
 * tap replaces the app's root page with a new main page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Words : ContentPage
	{
		public int Taps;

		public Words()
		{
			InitializeComponent();
		}

		void Back_OnTapped(object sender, EventArgs e)
		{
			Taps++;

			if (Taps == 1)
			{
				Navigation.PopModalAsync(false);
			}

			// The count returns to zero after each tap, so the next tap is again counted as one.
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

			// Returning true marks the back press as handled, so the platform's default back
			// action does not run.
			return true;
		}
	}
}
