/*
 * Letter page whose Back control and hardware back button pop it off the modal stack unanimated,
 * while Home replaces the app's root page with a new main page.
 */
namespace Coptic.Letters {
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class L31 : Xamarin.Forms.ContentPage {
        
        /// <summary>
        /// Both handlers reset this to 0 after checking it, so each action runs whenever the count
        /// was 0 on entry.
        /// </summary>
        public int Taps;
        
        public L31() {
            InitializeComponent();
        }
        
        private void Back_OnTapped(object sender, System.EventArgs e)
        {
            Taps++;
            
            if(Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }
        
        private void Home_OnTapped(object sender, System.EventArgs e)
        {
            Taps++;
            if(Taps == 1)
            {
                Xamarin.Forms.Application.Current.MainPage = new Coptic.Views.MainPage(); 
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the press handled, suppressing the platform's default back
            // behaviour.
            return true;
        }
    }
}
