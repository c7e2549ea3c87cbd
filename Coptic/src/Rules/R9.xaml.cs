/*
 * Modal page whose back and home taps either pop it or replace the app's main page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules {
     [XamlCompilation(XamlCompilationOptions.Compile)]
     public partial class R9 : ContentPage {
          public int Taps;

          public R9() {
               InitializeComponent();
          }

          void Back_OnTapped(object sender, EventArgs e) {
               Taps = Taps + 1;
               // Taps is reset to zero after each tap, so this passes whenever a tap starts at
               // zero.
               if (Taps == 1) {
                    Navigation.PopModalAsync(false);
               }
               Taps = 0;
          }

          void Home_OnTapped(object sender, EventArgs e) {
               Taps = Taps + 1;
               if (Taps == 1) {
                    // Setting MainPage replaces the app's root page instead of popping this one.
                    Application.Current.MainPage = new Views.MainPage();
               }
               Taps = 0;
          }

          protected override bool OnBackButtonPressed() {
               Navigation.PopModalAsync(false);
               // True suppresses the platform's default back handling.
               return true;
          }
     }
}
