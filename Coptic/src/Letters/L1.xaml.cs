/*
 * A Xamarin.Forms page whose tap handlers close this modal page or make a new MainPage the app's
 * root, and whose hardware back button also closes it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L1 : ContentPage
	{
		public int Taps;

		public L1()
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
			Taps = 0;
		}

		void Home_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
				Application.Current.MainPage = new Views.MainPage();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync(false);
			// Returning true marks the press as handled, so the platform's default back navigation
			// does not also run.
			return true;
		}
	}
}
