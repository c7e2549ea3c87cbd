/*
 * Letter page whose back and home taps either close this modal page or replace the app's root
 * page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L11 : ContentPage
	{
		public int Taps;

		public L11 ()
		{
			InitializeComponent ();

		}
	    void Back_OnTapped(object sender, EventArgs e)
	    {
	        Taps++;
	        // Taps is reset to 0 after each check, so a later tap starts again from 0.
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
	            Application.Current.MainPage = new Coptic.Views.MainPage();
	        }
	        Taps = 0;
	    }
        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the hardware back press as handled, so the modal pop replaces
            // the default handling.
            return true;
        }
    }
}
