/*
 * Code-behind for a modal text page: back taps and the hardware back button close the modal
 * without animation, and the home tap replaces the app's root page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.CopticTexts {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class Text1 : ContentPage {
	public int Taps;
	
	public Text1 ()
	{
	    InitializeComponent ();
	}


	void Back_OnTapped (object sender, EventArgs e) {
	    Taps ++;
	    if(Taps == 1) {
		Navigation.PopModalAsync (false);
	    }
	    Taps = 0;
	}

        void Home_OnTapped (object sender, EventArgs e) {
	    Taps ++;
	    if(Taps == 1) {
		Application.Current.MainPage = new MainPage();
	    }
	    Taps = 0;
	}

	protected override bool OnBackButtonPressed() {
	    Navigation.PopModalAsync(false);
	    // Returning true tells Xamarin.Forms the back press is handled, so the default back
	    // navigation does not also run.
	    return true;
	}

    }
}
