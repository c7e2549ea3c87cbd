using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class R4 : ContentPage
    {
        private void __InitComponentRuntime()
        {
            // Runs first; the lookup below finds nothing until the markup has been loaded.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(R4));
            // Must match the element's name in the markup.
            Header = this.FindByName<global::Xamarin.Forms.Label>("Header");
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        global::Xamarin.Forms.Label Header;
    }
}
