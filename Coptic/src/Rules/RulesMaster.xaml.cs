/*
 * Shows a rules menu page with ten buttons, each of which opens its own page (R1 to R10) modally
 * on top of this one without animation. Back closes this page by popping it off the modal stack,
 * while Home replaces the application's root page with a new MainPage. Every tap handler runs the
 * same sequence: increment the shared Taps counter, act only if it equals 1, then reset it to 0.
 * The hardware back button is routed to the same pop as the Back tap.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Rules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RulesMaster : ContentPage
    {
        /// <summary>
        /// Counter shared by every tap and click handler below; each handler sets it back to 0
        /// before returning, so it is 0 between events.
        /// </summary>
        public int Taps;

        public RulesMaster()
        {
            // Builds the controls declared in the page's XAML and connects the handler methods
            // below; no tap can arrive before this has run.
            InitializeComponent();
        }

        //------------------------------------------------------------------
        // Faire un Back
        //------------------------------------------------------------------
        private void Back_OnTapped(object sender, EventArgs e)
        {
            //=====================================
            Taps = Taps + 1;
            // Trace: Taps enters at 0, becomes 1 after the increment, so the branch runs; any
            // other starting value skips the action.
            if (Taps == 1)
            {
                // The task returned by the pop is not awaited, so execution reaches the reset
                // below right after the pop starts.
                Navigation.PopModalAsync(false);
            }
            // Reset so the next tap starts again from 0.
            Taps = 0;
            //===============================
        }

        //------------------------------------------------------------------
        // Faire un Home
        //------------------------------------------------------------------
        private void Home_OnTapped(object sender, EventArgs e)
        {
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                // Assigning a new root page replaces the whole visible hierarchy rather than
                // popping only this modal page.
                Application.Current.MainPage = new MainPage();
            }
            Taps = 0;
            //===============================
        }

        //------------------------------------------------------------------
        // Back Button And Navigation
        //------------------------------------------------------------------
        protected override bool OnBackButtonPressed()
        {

            // Same non-animated modal pop as the Back tap, without the Taps guard.
            Navigation.PopModalAsync(false);



            // Returning true marks the back press as handled, so the platform's default back
            // behaviour does not also run.
            return true;
        }   
        
        /// <summary>
        /// This and the nine click handlers below differ only in which page they open; each follows
        /// the same increment, check and reset sequence.
        /// </summary>
        void B1_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                // Passing false pushes without animation; this page stays underneath and reappears
                // when R1 is popped.
                Navigation.PushModalAsync(new R1(), false);
            }
            Taps = 0;
            //===============================
        }

        void B2_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                Navigation.PushModalAsync(new R2(), false);
            }
            Taps = 0;
            //===============================
        }

        void B3_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                Navigation.PushModalAsync(new R3(), false);
            }
            Taps = 0;
            //===============================
        }

        void B4_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                Navigation.PushModalAsync(new R4(), false);
            }
            Taps = 0;
            //===============================
        }

        void B5_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                // Pushes a new R5 instance on every accepted click, so no page object is reused
                // between visits.
                Navigation.PushModalAsync(new R5(), false);
            }
            Taps = 0;
            //===============================
        }
        void B6_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                Navigation.PushModalAsync(new R6(), false);
            }
            Taps = 0;
            //===============================
        }
        void B7_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                // Same modal push as above, this time for R7.
                Navigation.PushModalAsync(new R7(), false);
            }
            Taps = 0;
            //===============================
        }
        void B8_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                Navigation.PushModalAsync(new R8(), false);
            }
            Taps = 0;
            //===============================
        }
        void B9_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                Navigation.PushModalAsync(new R9(), false);
            }
            Taps = 0;
            //===============================
        }
        void B10_OnClicked(object sender, EventArgs e)
        {
            // Open new page
            //=====================================
            Taps = Taps + 1;
            if (Taps == 1)
            {
                // Last button handler; it opens R10 and then returns Taps to 0 like the rest.
                Navigation.PushModalAsync(new R10(), false);
            }
            Taps = 0;
            //===============================
        }
    }
}
