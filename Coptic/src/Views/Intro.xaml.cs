/*
 * Page whose back and home taps either close this modal page or replace the app's root page with a
 * new MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Intro : ContentPage {
		public int Taps = 0;

		public Intro ()
		{
			InitializeComponent ();
		}
		
		void Back_OnTapped(object sender, EventArgs e) {
			this.Taps++;

			// Navigates only when Taps was zero on entry; the reset below returns it to zero after
			// each tap.
			if (this.Taps == 1) {
				Navigation.PopModalAsync (false);
			}
			this.Taps = 0;
		}

		void Home_OnTapped(object sender, EventArgs e) {
			this.Taps++;

			if (this.Taps == 1) {
				Application.Current.MainPage = new MainPage ();
			}
			this.Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			this.Navigation.PopModalAsync (false);
			// Returning true marks the hardware back press as handled.
			return true;
		}
	}
}
