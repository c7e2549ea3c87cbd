using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Coptic.Views;

namespace Coptic.Letters
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L8
	{
		public int Taps;

		public L8()
		{
			InitializeComponent();
		}

		private void Back_OnTapped(object sender, System.EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
				Navigation.PopModalAsync(false);
			}
			Taps = 0;
		}

		private void Home_OnTapped(object sender, System.EventArgs e)
		{
			Taps++;
			if (Taps == 1)
			{
				Application.Current.MainPage = new MainPage();
			}
			Taps = 0;
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopModalAsync(false);

			return true;
		}
	}
}
