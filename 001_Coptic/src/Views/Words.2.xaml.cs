using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Words : ContentPage
    {
        public Words()
        {
            // Loads the markup layout; must run before touching any page content.
            InitializeComponent();
        }
    }
}
