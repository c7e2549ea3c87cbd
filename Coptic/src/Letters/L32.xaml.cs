/*
 * Code-behind for a modal page whose back control and hardware back button pop it without
 * animation, while home replaces the app's root page with a new MainPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Coptic.Views;

namespace Coptic.Letters
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class L32 : ContentPage
	{
	    public int Taps = 0;
	    public L32 ()
		{
            
			InitializeComponent ();
        }

	    void Back_OnTapped(object sender, EventArgs e)
	    {
	        Taps++;
	        // Taps is reset to 0 after every tap, so this runs only when Taps was 0 on entry.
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
	            Xamarin.Forms.Application.Current.MainPage = new Views.MainPage();
	        }
	        Taps = 0;
        }

        protected override bool OnBackButtonPressed()
	    {
	        Navigation.PopModalAsync(false);
	        // Returning true marks the back press as handled, so default back navigation doesn't
	        // also run.
	        return true;
	    }
	}
}
