using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class Numbers : ContentPage
    {
        public Numbers ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// Pops only when this page's direct parent is a NavigationPage; otherwise the tap does
        /// nothing, and the returned task is not awaited.
        /// </summary>
        public void Back_OnTapped(object sender, System.EventArgs e)
        {
            (this.Parent as NavigationPage)?.PopAsync();
        }

        /// <summary>
        /// Returns to the navigation root under the same NavigationPage-parent condition.
        /// </summary>
        public void Home_OnTapped(object sender, System.EventArgs e)
        {
            (this.Parent as NavigationPage)?.PopToRootAsync();
        }
    }
}
