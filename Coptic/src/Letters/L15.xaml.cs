/*
 * Letter page that closes itself as a modal page, or swaps the app's root for a new MainPage, on
 * Back, Home or the hardware back button.
 */
using Xamarin.Forms;
using System;
using Xamarin.Forms.Xaml;
using Coptic.Views;
namespace Coptic.Letters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
      public partial class L15 : ContentPage
    {
      /// <summary>
      /// Each handler increments this before its check and sets it back to 0 afterwards.
      /// </summary>
      public int Taps = 0;
      public L15()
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
          Application.Current.MainPage
                 = new MainPage();
        }
        Taps = 0;
      }
      protected override bool OnBackButtonPressed()
      {
        Navigation.PopModalAsync(false);
        // Returning true marks the press as handled, so the default back navigation does not also
        // run.
        return true;
      }
    }
}
