/*
 * Shows a menu page whose buttons each open one of thirty-two letter pages (L1 through L32) as
 * modal pages, and it also offers back and home actions. Every tap handler shares the public Taps
 * counter. Each one increments the counter, acts only when the count is exactly 1, and then sets
 * it back to 0, so the counter is 0 again after each handler returns. Navigation always runs with
 * animation turned off. Back pops the top modal page, while home installs a fresh MainPage as the
 * application's root.
 */
using System;
using Coptic.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Letters
{
		[XamlCompilation(XamlCompilationOptions.Compile)]
		public partial class LettersMaster : ContentPage
		{
				/// <summary>
				/// Every tap handler shares this counter, and it is public, so code outside this
				/// page can set it. Any nonzero value present when a handler starts makes that one
				/// tap do nothing. For example, 2 becomes 3, fails the == 1 test, and is reset to
				/// 0, so the following tap works again.
				/// </summary>
				public int Taps;

				public LettersMaster ()
				{
						// Builds the controls declared in the page's XAML, so named elements such
						// as Header exist once the constructor finishes.
						InitializeComponent();
				}

				/// <summary>
				/// Loads the page's XAML at run time and then binds the named Label to the Header
				/// field.
				/// </summary>
				private void __InitComponentRuntime()
				{
						global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(LettersMaster));
						// FindByName only sees names registered by LoadFromXaml, so this lookup
						// must come after the load above.
						this.Header = ((global::Xamarin.Forms.Label)(this.FindByName(@"Header")));
				}



				/// <summary>
				/// Pops whatever page is on top of the modal stack, which is this page when it was
				/// opened with PushModalAsync.
				/// </summary>
				private void Back_OnTapped(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PopModalAsync(false);
						}
						// Runs whether or not the pop happened, so a counter that arrived nonzero
						// is cleared here.
						Taps = 0;
				}

				private void Home_OnTapped(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								// Replaces the application's root page with a new MainPage instead
								// of popping back through the modal pages one at a time.
								Application.Current.MainPage = new MainPage();
						}
						Taps = 0;
				}

				/// <summary>
				/// Handles the hardware back button like the Back control, but without reading or
				/// changing Taps.
				/// </summary>
				protected override bool OnBackButtonPressed()
				{
						Navigation.PopModalAsync(false);

						// Returning true tells Xamarin.Forms the press has been handled, so its
						// default back behaviour does not also run.
						return true;
				}

				/// <summary>
				/// Each numbered handler opens a new instance of its matching letter page, pairing
				/// B1 with L1 and so on through B32 with L32.
				/// </summary>
				private void B1_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								// Passing false turns off the push animation, which matches the
								// unanimated pops in Back_OnTapped and OnBackButtonPressed.
								Navigation.PushModalAsync(new L1(), false);
						}
						Taps = 0;
				}

				private void B2_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L2(), false);
						}
						Taps = 0;
				}

				private void B3_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L3(), false);
						}
						Taps = 0;
				}

				private void B4_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L4(), false);
						}
						Taps = 0;
				}

				private void B5_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L5(), false);
						}
						Taps = 0;
				}

				private void B6_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L6(), false);
						}
						Taps = 0;
				}

				private void B7_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L7(), false);
						}
						Taps = 0;
				}

				private void B8_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L8(), false);
						}
						Taps = 0;
				}

				private void B9_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L9(), false);
						}
						Taps = 0;
				}

				private void B10_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L10(), false);
						}
						Taps = 0;
				}

				private void B11_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L11(), false);
						}
						Taps = 0;
				}

				private void B12_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L12(), false);
						}
						Taps = 0;
				}

				private void B13_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L13(), false);
						}
						Taps = 0;
				}

				/// <summary>
				/// The counter follows the same sequence as in B1: it goes from 0 to 1, the page is
				/// pushed, and then it returns to 0.
				/// </summary>
				private void B14_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L14(), false);
						}
						Taps = 0;
				}

				private void B15_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L15(), false);
						}
						Taps = 0;
				}

				private void B16_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L16(), false);
						}
						Taps = 0;
				}

				private void B17_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L17(), false);
						}
						Taps = 0;
				}

				private void B18_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L18(), false);
						}
						Taps = 0;
				}

				private void B19_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L19(), false);
						}
						Taps = 0;
				}

				private void B20_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L20(), false);
						}
						Taps = 0;
				}

				private void B21_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L21(), false);
						}
						Taps = 0;
				}

				private void B22_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L22(), false);
						}
						Taps = 0;
				}

				private void B23_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L23(), false);
						}
						Taps = 0;
				}

				private void B24_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L24(), false);
						}
						Taps = 0;
				}

				private void B25_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L25(), false);
						}
						Taps = 0;
				}

				private void B26_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L26(), false);
						}
						Taps = 0;
				}

				private void B27_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L27(), false);
						}
						Taps = 0;
				}

				/// <summary>
				/// A fresh L28 instance is created on each tap rather than reused from an earlier
				/// visit.
				/// </summary>
				private void B28_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L28(), false);
						}
						Taps = 0;
				}

				private void B29_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L29(), false);
						}
						Taps = 0;
				}

				private void B30_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L30(), false);
						}
						Taps = 0;
				}

				private void B31_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L31(), false);
						}
						Taps = 0;
				}

				/// <summary>
				/// As in every other handler, the reset below leaves Taps at 0, so the next tap on
				/// any button on this page can navigate.
				/// </summary>
				private void B32_OnClicked(object sender, EventArgs e)
				{
						Taps++;
						if (Taps == 1)
						{
								Navigation.PushModalAsync(new L32(), false);
						}
						Taps = 0;
				}
		}
}
