using System;
using System.Linq;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Coptic.CopticTexts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CopticTextsMaster : ContentPage
    {
        public int Taps;
        /// <summary>
        /// One Text1 instance is created with this page and pushed on every tap, so the same page
        /// object is reused on each visit. A second quick tap finds it on the modal stack already
        /// and pushes nothing.
        /// </summary>
        public ContentPage Text1 = new Text1();

        public CopticTextsMaster()
        {
            InitializeComponent();
        }

        void B1_OnClicked(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1 && !Navigation.ModalStack.Contains(Text1))
            {
                Navigation.PushModalAsync(Text1,false);
            }
            Taps = 0;
        }

        void Back_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                Navigation.PopModalAsync(false);
            }
            Taps = 0;
        }

        void Home_OnTapped(object sender, EventArgs e)
        {
            Taps++;
            if (Taps == 1)
            {
                // Replaces the root page rather than popping back.
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
        }

        protected override bool OnBackButtonPressed()
        {
            Navigation.PopModalAsync(false);
            // Returning true marks the back press as handled, so only the modal pop above runs.
            return true;
        }
    }
}
