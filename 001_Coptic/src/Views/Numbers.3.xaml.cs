using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Numbers : ContentPage
	{
		public Numbers ()
		{
			InitializeComponent ();
			// Each new page gets its own model, shared by all its bindings.
			BindingContext = new Model.NumbersModel();


		}
	}
}
