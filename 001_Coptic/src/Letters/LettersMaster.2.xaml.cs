namespace Coptic.Letters {
    using System.Xml.Serialization;
    using Xamarin.Forms;
    
    
    public partial class LettersMaster : global::Xamarin.Forms.ContentPage {
        
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(LettersMaster));
            // Must follow LoadFromXaml, since the name only exists once the markup builds the
            // page.
            this.Header = ((global::Xamarin.Forms.Label)(this.FindByName(@"Header")));
        }
    }
}
