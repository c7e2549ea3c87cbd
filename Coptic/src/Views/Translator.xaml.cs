/*
 * Runs a two-way word lookup page between Coptic and Arabic. On first appearance, getData
 * downloads three dash-separated word lists into parallel lists. Translate_OnClicked then finds
 * every index whose entry in the searched list equals the typed word, and hands those indices to
 * BuildDesign, which rebuilds the result grid with the other language's word and the
 * pronunciation. The search direction is held only in the background colours of CopticBTN1 and
 * ArabicBTN1, which OnAppearing and the two tab handlers set as a pair. In Coptic mode, focusing
 * the entry shows an on-page keyboard whose keys append characters to Word.Text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Coptic.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Translator : ContentPage
    {
        /// <summary>
        /// Each handler raises Taps on entry and lowers it again on exit, and only acts when it
        /// finds Taps at 1. A tap that arrives while Translate_OnClicked is suspended at an await
        /// therefore finds 2 and does nothing, and leaves Taps at 1 until Translate_OnClicked ends.
        /// </summary>
        public int Taps = 0;

        /// <summary>
        /// Replaced with a new Grid by OnAppearing and by each BuildDesign call; only the grid
        /// built by BuildDesign is ever added to MainSTL.
        /// </summary>
        public Grid MainGrid = new Grid();

        /// <summary>
        /// Holds the looked-up word for the entry BuildDesign is drawing. It is overwritten on each
        /// loop pass and keeps the last entry's word afterwards; when MK is neither 1 nor 2 it
        /// keeps its previous value.
        /// </summary>
        public string TransWord = "";

        /// <summary>
        /// CopticList, ArabicList and PronunciationList are parallel: index n in each belongs to
        /// the same dictionary entry. Lookups find an index in one list and read the other two at
        /// that index.
        /// </summary>
        public List<string> CopticList = new List<string>();
        public List<string> ArabicList = new List<string>();
        public List<string> PronunciationList = new List<string>();

        /// <summary>
        /// The base address of the server that serves the three word lists.
        /// </summary>
        public static string DataUrl = "https://translator-data.example";

        public Translator()
        {
            // InitializeComponent builds the page from its XAML and assigns the named elements the
            // handlers use, such as Word, MainSTL, CopticKeyboard and the two mode buttons, so it
            // must run before any of them.
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            // Each appearance resets the page to Coptic mode; a grey ArabicBTN1 is what
            // Translate_OnClicked and Word_Focused read as Coptic input.
            ArabicBTN1.BackgroundColor = Color.FromHex("#d6d7d7");
            CopticBTN1.BackgroundColor = Color.FromHex("#1a88ff");
            // The lists are downloaded only while CopticList is empty, so returning to the page
            // reuses earlier downloads. The other two lists are not checked here;
            // Translate_OnClicked downloads again if any list is empty.
            if (CopticList.Count == 0)
            {
                await getData();
            }
            // Results and typed text are cleared after the await, so they are cleared even when
            // the download fails.
            MainSTL.Children.Clear();
            MainGrid = new Grid();
            Word.Text = "";
        }

        /// <summary>
        /// The three downloads are independent. A failed request or parse leaves its list as it was,
        /// so a list can stay empty while the others fill; one alert then tells of the failure, and
        /// the result is false. A list that downloads replaces what it held, so a later call does
        /// not repeat its entries.
        /// </summary>
        public async Task<bool> getData()
        {
            // Starts true and each failing block sets it false, so a single failure among the
            // three downloads makes the whole result false.
            var loaded = true;
            try
            {
                var client = new HttpClient();
                var response = await client.GetStringAsync(DataUrl + "/translate-coptic");
                // Entries are separated by '-', so a response of "a-b-c" gives three entries at
                // indices 0, 1 and 2.
                var result = response.Split('-');
                // Clear runs only after the request and the split have succeeded, so a failing
                // download keeps the old entries.
                CopticList.Clear();
                foreach (var word in result)
                {
                    CopticList.Add(word);
                }
            }
            catch (Exception)
            {
                loaded = false;
            }
            
            try
            {
                var client2 = new HttpClient();
                var response2 = await client2.GetStringAsync(DataUrl + "/translate-arabic");
                var result2 = response2.Split('-');
                ArabicList.Clear();
                foreach (var word in result2)
                {
                    ArabicList.Add(word);
                }
            }
            catch (Exception)
            {
                loaded = false;
            }
            
            try
            {
                var client3 = new HttpClient();
                var response3 = await client3.GetStringAsync(DataUrl + "/translate-meaning");
                var result3 = response3.Split('-');
                PronunciationList.Clear();
                foreach (var word in result3)
                {
                    PronunciationList.Add(word);
                }
            }
            catch (Exception)
            {
                loaded = false;
            }

            if (!loaded)
            {
                // The alert is awaited, so the caller gets the result only after the user closes
                // it.
                await DisplayAlert("", "تعذر تحميل الكلمات من الإنترنت.", "إلغاء");
            }
            return loaded;
        }

        /// <summary>
        /// MK chooses which list supplies the shown word: 1 reads CopticList after a search in
        /// ArabicList, and 2 reads ArabicList after a search in CopticList. res holds indices into
        /// the three parallel lists, and each index becomes one entry in the result.
        /// </summary>
        public void BuildDesign(int MK, List<int> res)
        {
            MainSTL.Children.Clear();
            MainGrid = new Grid();
            MainGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Star
            });
            // i steps by 2 and each entry sits at grid row i, which leaves the odd rows for
            // separators; i / 2 indexes res. With res = [4, 9], entry 4 is drawn at row 0 and
            // entry 9 at row 2.
            for (int i = 0; i < (res.Count*2); i = i+2)
            {
                MainGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Star
                });
                var main1 = new Grid();
                main1.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = GridLength.Star
                });
                
                // Column 1 has a fixed width of 110 and holds the caption labels; column 0 takes
                // the remaining width for the word and the pronunciation.
                main1.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(110)
                });
                
                main1.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(35)
                });
                // The second 35-unit row, which holds the pronunciation, is defined only for MK 1.
                if (MK == 1)
                {
                    main1.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(35)
                    });
                }

                if (MK == 1)
                {
                    TransWord = CopticList[res[i / 2]];
                }
                else if(MK == 2)
                {
                    TransWord = ArabicList[res[i / 2]];
                }
                
                var Wo = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "الكلمة  :",
                    FontSize = 22,
                    FontAttributes = FontAttributes.Italic,
                    TextColor = Color.FromHex("#213142"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontFamily = "Droid Sans Mono",
                    Margin = new Thickness(0,
                        0,
                        40,
                        0),
                };
                
                var Tras = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = TransWord,
                    FontSize = 22,
                    FontAttributes = FontAttributes.Italic,
                    TextColor = Color.FromHex("#213142"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontFamily = "Avva_Shenouda.ttf#Avva_Shenouda",
                    Margin = new Thickness(0,
                        0,
                        40,
                        0),
                };
                // For MK 1 the word is aligned to the end of its column.
                if (MK == 1)
                {
                    Tras.HorizontalTextAlignment = TextAlignment.End;
                }
                
                // Grid.Children.Add takes the column and then the row, so the caption goes in
                // column 1 and the word in column 0 of row 0.
                main1.Children.Add(Wo, 1, 0);
                main1.Children.Add(Tras, 0, 0);

                // The pronunciation is always taken from PronunciationList at the same index,
                // whichever direction was searched.
                string Pronunciation = PronunciationList[res[i / 2]];
                var Pro = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "النطق  :",
                    FontSize = 22,
                    FontAttributes = FontAttributes.Italic,
                    TextColor = Color.FromHex("#213142"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontFamily = "Droid Sans Mono",
                    Margin = new Thickness(0,
                        0,
                        40,
                        0),
                };

                var PronunciationLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = Pronunciation,
                    FontSize = 22,
                    FontAttributes = FontAttributes.Italic,
                    TextColor = Color.FromHex("#213142"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontFamily = "Avva_Shenouda.ttf#Avva_Shenouda",
                    Margin = new Thickness(0,
                        0,
                        40,
                        0),
                };
                
                // The pronunciation caption and its value go in row 1 of the entry grid, below the
                // word.
                main1.Children.Add(Pro, 1, 1);
                main1.Children.Add(PronunciationLabel, 0, 1);

                // Each entry grid is wrapped in a StackLayout before it is placed in MainGrid at
                // row i.
                var Main2 = new StackLayout();
                Main2.Children.Add(main1);
                MainGrid.Children.Add(Main2, 0,i);
                
                // A separator row follows every entry except the last. With two entries, i = 0
                // gives 1 != 3 and draws a line at row 1, while i = 2 gives 3 != 3 and draws none.
                if (i+1 != (res.Count * 2)-1)
                {
                    // Separator rows are Auto-sized, so they take only the 1-unit line and its
                    // margins, while the entry rows share the rest as Star rows.
                    MainGrid.RowDefinitions.Add(new RowDefinition
                    {
                        Height = GridLength.Auto
                    });

                    var Line = new StackLayout
                    {
                        HeightRequest = 1,
                        Margin = new Thickness(10,2,10,2),
                        BackgroundColor = Color.Gray

                    };

                    MainGrid.Children.Add(Line, 0, i+1);
                }
            }
            
            // MainSTL was cleared at the start, so it holds only this grid; with an empty res the
            // grid has one column and no rows.
            MainSTL.Children.Add(MainGrid);
        }
        /// <summary>
        /// Hides the on-page keyboard and closes this modal page without animation. The pop is not
        /// awaited, so Taps drops back at once.
        /// </summary>
        private void Back_OnTapped(object sender, EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                CopticKeyboard.IsVisible = false;
                Navigation.PopModalAsync(false);
            }
            Taps -= 1;
        }

        private void Home_OnTapped(object sender, EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                CopticKeyboard.IsVisible = false;
                // Replaces the application's root page with a new MainPage instead of popping this
                // page.
                Application.Current.MainPage = new MainPage();
            }
            Taps -= 1;
        }

        /// <summary>
        /// Returning true tells the platform the hardware back press was handled, so only the modal
        /// pop here runs. Unlike Back_OnTapped, it does not check Taps.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            CopticKeyboard.IsVisible = false;
            Navigation.PopModalAsync(false);
            return true;
        }

        private async void Translate_OnClicked(object sender, EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                if (CopticKeyboard.IsVisible)
                {
                    CopticKeyboard.IsVisible = false;
                }

                // Empty or null input ends the handler without a search or an alert.
                if (Word.Text != "" && Word.Text != null)
                {
                    
                    // The lists are downloaded again here in case the download in OnAppearing left
                    // one of them empty. A failed download has shown its alert, and nothing is
                    // searched.
                    var loaded = true;
                    if (CopticList.Count == 0 || ArabicList.Count == 0 || PronunciationList.Count == 0)
                    {
                        loaded = await getData();
                    }

                    // A grey CopticBTN1 means Arabic mode: the typed word is looked for in
                    // ArabicList and the matching Coptic words are shown. The shown code always
                    // sets both colours together, so at most one of the two searches runs per tap.
                    if (loaded && CopticBTN1.BackgroundColor == Color.FromHex("#d6d7d7"))
                    {
                        // Matching is exact and case-sensitive over the whole list, so each
                        // duplicate entry produces its own result.
                        var Avail = Enumerable.Range(0, ArabicList.Count)
                            .Where(i => ArabicList[i] == Word.Text)
                            .ToList();
                        // BuildDesign reads CopticList and PronunciationList at indices found in
                        // ArabicList. If those lists are shorter, the read throws, and the catch
                        // reports the word as not found.
                        try
                        {
                            if (Avail.Count > 0)
                            {
                                BuildDesign(1, Avail);
                            }
                            else
                            {
                                await DisplayAlert("", "الكلمه غير موجوده.", "إلغاء");
                            }
                        }
                        catch (Exception)
                        {
                            await DisplayAlert("", "الكلمه غير موجوده.", "إلغاء");
                        }
                    }

                    // A grey ArabicBTN1 means Coptic mode: the word typed on the on-page keyboard
                    // is looked for in CopticList and the Arabic words are shown.
                    if (loaded && ArabicBTN1.BackgroundColor == Color.FromHex("#d6d7d7"))
                    {
                        var Avail = Enumerable.Range(0, CopticList.Count)
                            .Where(i => CopticList[i] == Word.Text)
                            .ToList();
                        try
                        {
                            if (Avail.Count > 0)
                            {
                                BuildDesign(2, Avail);
                            }
                            else
                            {
                                await DisplayAlert("", "الكلمه غير موجوده.", "إلغاء");
                            }
                        }
                        catch (Exception)
                        {
                            await DisplayAlert("", "الكلمه غير موجوده.", "إلغاء");
                        }
                    }
                }
            }
            Taps -= 1;
        }

        /// <summary>
        /// Switches to Coptic mode and clears the typed word and any results, so old input is never
        /// searched in the new direction.
        /// </summary>
        private void CopticSTL1_OnTapped(object sender, EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                Word.Text = "";
                CopticKeyboard.IsVisible = false;
                ArabicBTN1.BackgroundColor = Color.FromHex("#d6d7d7");
                CopticBTN1.BackgroundColor = Color.FromHex("#1a88ff");
                MainSTL.Children.Clear();
            }
            Taps -= 1;
        }

        /// <summary>
        /// Switches to Arabic mode the same way; the on-page keyboard is hidden and Word_Focused no
        /// longer shows it.
        /// </summary>
        private void ArabicSTL1_OnTapped(object sender, EventArgs e)
        {
            Taps += 1;
            if (Taps == 1)
            {
                Word.Text = "";
                CopticKeyboard.IsVisible = false;
                ArabicBTN1.BackgroundColor = Color.FromHex("#1a88ff");
                CopticBTN1.BackgroundColor = Color.FromHex("#d6d7d7");
                MainSTL.Children.Clear();
            }
            Taps -= 1;
        }

        /// <summary>
        /// Each key handler appends one fixed character to Word.Text. Translate_OnClicked compares
        /// the text exactly with the downloaded entries, so these characters have to match how
        /// CopticList spells its words.
        /// </summary>
        private void L1_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "a";
        }

        private void L2_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "b";
        }

        private void L3_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "j";
        }

        private void L4_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "d";
        }

        private void L5_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "e";
        }

        private void L6_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "6";
        }

        private void L7_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "z";
        }

        private void L8_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "3";
        }

        private void L9_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "0";
        }

        private void L10_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "i";
        }

        private void L11_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "k";
        }

        private void L12_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "l";
        }

        private void L13_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "m";
        }

        private void L14_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "n";
        }

        private void L15_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "7";
        }

        private void L16_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "o";
        }

        private void L17_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "p";
        }

        private void L18_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "r";
        }

        private void L19_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "c";
        }

        private void L20_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "t";
        }

        private void L21_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "v";
        }

        private void L22_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "f";
        }

        private void L23_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "x";
        }

        private void L24_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "y";
        }

        private void L25_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "w";
        }

        private void L26_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "2";
        }

        private void L27_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "4";
        }

        private void L28_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "q";
        }

        private void L29_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "h";
        }

        private void L30_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "g";
        }

        private void L31_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "s";
        }

        private void L32_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "5";
        }

        /// <summary>
        /// Appends a backtick, which stays part of the word and is compared like any other
        /// character.
        /// </summary>
        private void Genk_Clicked(object sender, EventArgs e)
        {
            Word.Text = Word.Text + "`";
        }

        /// <summary>
        /// Removes the last character. The guard avoids calling Substring with a length of -1 on
        /// empty text, which would throw, and avoids reading Length on null text.
        /// </summary>
        private void Del_Clicked(object sender, EventArgs e)
        {
            if (Word.Text != "" && Word.Text != null)
                Word.Text = Word.Text.Substring(0, Word.Text.Length - 1);
        }

        /// <summary>
        /// Only hides the on-page keyboard; the typed text stays and no search runs.
        /// </summary>
        private void Ok_Clicked(object sender, EventArgs e)
        {
            CopticKeyboard.IsVisible = false;
        }

        /// <summary>
        /// In Coptic mode this calls HideKeyboard on the IMessage service from DependencyService
        /// and shows the on-page keyboard instead. In Arabic mode, focusing the entry changes
        /// nothing here.
        /// </summary>
        void Word_Focused(object sender, FocusEventArgs e)
        {
            if (ArabicBTN1.BackgroundColor == Color.FromHex("#d6d7d7"))
            {
                DependencyService.Get<IMessage>().HideKeyboard();
                CopticKeyboard.IsVisible = true;
            }
        }
    }
}
