/*
 * Handles a modal letter page whose back and home taps either close it or give the app a new root
 * page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Coptic.Views;

namespace Coptic.Letters

{
	[XamlCompilation (XamlCompilationOptions.Compile)]

	public partial class L28 : ContentPage

    {

        public int Taps;

        public L28 ()

        {

            InitializeComponent ();

        }
        void Back_OnTapped(object sender, EventArgs e)
        {
            // Taps is reset to 0 below, so this check passes on each tap that starts with Taps at
            // zero.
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
                // Assigns a fresh MainPage as the app's root instead of popping this page.
                App.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the hardware back press as handled.
            return true;
        }

    }

}
