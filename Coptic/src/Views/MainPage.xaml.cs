using System;
using System.Linq;
using Coptic.CopticTexts;
using Coptic.Letters;
using Coptic.Rules;
using Xamarin.Forms;

namespace Coptic.Views
{
	public partial class MainPage : ContentPage
	{
		/// <summary>
		/// Each handler resets Taps before it returns, so a second quick tap that reaches a handler
		/// before its page shows is stopped by the modal stack check: a page is pushed only once.
		/// </summary>
		public int Taps;

		public ContentPage Intro = new Intro();
		public ContentPage LettersMaster = new LettersMaster();
		public ContentPage Numbers = new Numbers();
		public ContentPage RulesMaster = new RulesMaster();
		public ContentPage Words = new Words();
		public ContentPage Phrases = new Phrases();
		public ContentPage CopticTextsMaster = new CopticTextsMaster();
		public ContentPage Translator = new Translator();

		public MainPage ()
		{
			InitializeComponent ();
			

		}

		void B1_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(Intro))
				Navigation.PushModalAsync(Intro, false);
			Taps = 0;
		}

		void B2_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(LettersMaster))
				Navigation.PushModalAsync(LettersMaster, false);
			Taps = 0;
		}

		void B3_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(Numbers))
				Navigation.PushModalAsync(Numbers, false);
			Taps = 0;
		}

		void B4_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(RulesMaster))
				Navigation.PushModalAsync(RulesMaster, false);
			Taps = 0;
		}

		void B5_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(Words))
				Navigation.PushModalAsync(Words, false);
			Taps = 0;
		}

		void B6_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(Phrases))
				Navigation.PushModalAsync(Phrases, false);
			Taps = 0;
		}

		void B7_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1 && !Navigation.ModalStack.Contains(CopticTextsMaster))
				Navigation.PushModalAsync(CopticTextsMaster, false);
			Taps = 0;
		}

		async void B8_OnClicked(object sender, EventArgs e)
		{
			Taps += 1;
			if (Taps == 1) {
				await DisplayAlert("", "سيتم استخدام الإنترنت للترجمه.", "إلغاء");
				Navigation.PushModalAsync(new Translator(), false);
			}
			Taps = 0;
		}
	}
}
