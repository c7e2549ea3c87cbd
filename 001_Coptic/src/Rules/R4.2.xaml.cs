using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R4 : ContentPage
    {
        public R4()
        {
            // Builds the XAML layout; Header and the tap handlers attach here.
            InitializeComponent();
        }
    }
}
