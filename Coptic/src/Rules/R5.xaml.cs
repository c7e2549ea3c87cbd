/*
 * A modal rules page whose back control and hardware back button close it without animation, while
 * its home control replaces the app's root page with a new MainPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R5 : ContentPage
    {
        public int Taps = 0;
        public R5()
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
            base.Navigation.PopModalAsync(false);
            // Returning true marks the press as handled, so Xamarin.Forms skips its default back
            // navigation.
            return true;
        }
    }
}
