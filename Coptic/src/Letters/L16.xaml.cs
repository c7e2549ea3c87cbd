/*
 * A letter page shown modally: its back control and the hardware back button close it, and its
 * home control swaps in a new MainPage.
 */
using System;
using Xamarin.Forms;
using Coptic.Views;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L16 : ContentPage
	{
		public int Taps;
		public L16 ()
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
				// Replacing MainPage drops the current navigation stack.
				Application.Current.MainPage = new MainPage ();
			}
			Taps = 0;
		}
		protected override bool OnBackButtonPressed (){
			Navigation.PopModalAsync (false);
			// Returning true stops the platform's default back handling, so only the modal pop
			// above runs.
			return true;
		}

	}
}
