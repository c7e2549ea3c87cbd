using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Coptic.Views
{
    public partial class Translator : ContentPage
    {

        private void Del_Clicked(object sender, EventArgs e)
        {
            // Guards empty and null text, where Substring with length minus one would throw.
            if (Word.Text != "" && Word.Text != null)
                Word.Text = Word.Text.Substring(0, Word.Text.Length - 1);
        }

        private void Ok_Clicked(object sender, EventArgs e)
        {
            CopticKeyboard.IsVisible = false;
        }

        void Word_Focused(object sender, FocusEventArgs e)
        {
            // The custom keyboard opens only while ArabicBTN1 shows the selected-mode grey; any
            // other background colour leaves the system keyboard in charge.
            if (ArabicBTN1.BackgroundColor == Color.FromHex("#d6d7d7"))
            {
                // Hides the system keyboard first so it does not cover the custom one.
                DependencyService.Get<IMessage>().HideKeyboard();
                CopticKeyboard.IsVisible = true;
            }
        }
    }
}
