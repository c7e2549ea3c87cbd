/*
 * A page whose back tap and hardware back button pop the modal page without animation, and whose
 * home tap replaces the app's root page with a new MainPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Coptic.Views;

namespace Coptic.Rules
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class R3 : global::Xamarin.Forms.ContentPage
	{
		/// <summary>
		/// Each handler increments this, acts only if it reaches 1, then resets it to 0.
		/// </summary>
		public int Taps;


		/// <summary>
		/// initialize component.
		/// </summary>
		
		public R3 ()
		{
			InitializeComponent ();
		}
		
		/* back tap event */
		private void Back_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
                Navigation.PopModalAsync(false);
                
			}
			Taps = 0;
		}

		



		/* home tap event */
		private void Home_OnTapped(object sender, EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
				// Replacing MainPage drops the whole page stack rather than popping one page.
				Application.Current.MainPage = new MainPage();
			}
			Taps = 0;
		}

        protected override bool OnBackButtonPressed()
		{
			this.Navigation.PopModalAsync(false);
		    // Returning true marks the press as handled, so the platform's default back action is
		    // skipped.
		    return true;
		}

		
	}

}
