/*
 * Letter page whose back tap closes it as a modal and whose home tap makes a new MainPage the app
 * root.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilationAttribute(XamlCompilationOptions.Compile)]
	public partial class L29 : ContentPage
	{
		public int Taps = 0;
		public L29 ()
		{
			InitializeComponent ();
		}
		void Back_OnTapped (object sender, EventArgs e)
		{
			Taps++;
			// Runs only if Taps was zero on entry; each handler resets it afterward.
			if (Taps == 1) {
				this.Navigation.PopModalAsync (false);
			}
			Taps = 0;
		}
		void Home_OnTapped (object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1) {
				Application.Current.MainPage = new MainPage ();
			}
			Taps = 0;
		}
		protected override bool OnBackButtonPressed ()
		{	
			this.Navigation.PopModalAsync (false);
			// True marks the back press handled, skipping the platform default.
			return true;
		}
	}
}
