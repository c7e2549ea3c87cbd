/*
 * Letter page, shown modally: Back and the hardware back button close it without animation, while
 * Home swaps in a new MainPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L19 : ContentPage
	{
		public int Taps=0;
		public L19 ()
		{
			InitializeComponent ();

		}


		void Back_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps==1){
				Navigation.PopModalAsync(animated:false);

			}
			Taps=0;
		}
		void Home_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps==1){

				Application.Current.MainPage = new MainPage();

			}
			Taps = 0;
		}
		// to enable the back button 
		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync(animated:false);
			// Returning true marks the press as handled, so the default back behaviour does not
			// also run.
			return true; 
		}
	}
}
