/*
 * Tests the translator screen against a local HTTP data server. DataServerFixture starts the app's
 * data server once for the whole class on a loopback port, and OpenTranslator points the static
 * Translator.DataUrl at a server before launching. This ordering matters because opening the
 * translator shows the internet warning and downloads the Coptic, Arabic and pronunciation lists
 * straight away. The tests then type through the app's Coptic keyboard or the system soft input,
 * tap translate, and inspect the result rows, the lists and the alerts the platform recorded. Two
 * tests swap in a server whose first Coptic-list request fails, or an address with nothing
 * listening.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views.InputMethods;
using AndroidDevice;
using Coptic.Views;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Coptic.Tests
{
    /// <summary>The translator's data server, started on a free loopback port.</summary>
    public sealed class DataServerFixture : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port, and the real address is known only after
        /// StartAsync, which is why Url is read in the constructor after starting.
        /// </summary>
        readonly WebApplication server = TranslatorData.DataServer.Create(0);

        public DataServerFixture()
        {
            server.StartAsync().GetAwaiter().GetResult();
            Url = server.Urls.Single();
        }

        public string Url { get; }

        /// <summary>
        /// xUnit disposes the class fixture after the class's last test, and this blocks until the
        /// server has stopped.
        /// </summary>
        public void Dispose() => server.StopAsync().GetAwaiter().GetResult();
    }

    public class TranslatorTests : IClassFixture<DataServerFixture>
    {
        const string NotFound = "الكلمه غير موجوده.";
        const string DownloadFailed = "تعذر تحميل الكلمات من الإنترنت.";
        readonly string url;

        public TranslatorTests(DataServerFixture server) => url = server.Url;

        static InputMethodManager Keyboard =>
            (InputMethodManager)Android.App.Application.Context.GetSystemService(Context.InputMethodService);

        Phone OpenTranslator(string dataUrl)
        {
            // DataUrl is static and is used when the translator opens, so it must be set before
            // tapping the entry; every test overwrites it.
            Translator.DataUrl = dataUrl;
            var phone = Phone.Launch();
            phone.TapOn("المترجم");
            return phone;
        }

        /// <summary>
        /// The app's own Coptic keyboard is a StackLayout named CopticKeyboard, and its visibility
        /// shows whether Coptic input is active.
        /// </summary>
        static bool CopticKeyboardShown(Phone phone) => phone.Page.FindByName<StackLayout>("CopticKeyboard").IsVisible;

        [Fact]
        public void TranslatorEntryWarnsOfTheInternetThenDownloadsTheThreeLists()
        {
            var phone = OpenTranslator(url);

            Assert.Equal("سيتم استخدام الإنترنت للترجمه.", Platform.Current.Alerts.Last().Message);
            var translator = Assert.IsType<Translator>(phone.Page);
            // The three lists run in parallel: index 0 holds a Coptic word, its Arabic meaning and
            // its pronunciation, and each list has 45 entries.
            Assert.Equal(45, translator.CopticList.Count);
            Assert.Equal(45, translator.ArabicList.Count);
            Assert.Equal(45, translator.PronunciationList.Count);
            Assert.Equal(new[] { "alwm", "جبنه", "آلوم" },
                new[] { translator.CopticList[0], translator.ArabicList[0], translator.PronunciationList[0] });
        }

        [Fact]
        public void CopticKeyboardTypesAWordThatTranslatesToArabic()
        {
            var phone = OpenTranslator(url);

            // Tapping the word field's placeholder opens the Coptic keyboard while the system soft
            // input stays hidden.
            phone.TapOn("<الكلمة>");
            Assert.True(CopticKeyboardShown(phone));
            Assert.False(Keyboard.SoftInputShown);
            foreach (var key in new[] { "a", "l", "w", "m", "k" })
                phone.TapOn(key);
            // The erase key removes the last letter, so typing a, l, w, m, k and then erasing
            // turns "alwmk" into "alwm".
            phone.TapOn("مسح");
            Assert.Equal("alwm", phone.Page.FindByName<Entry>("Word").Text);
            phone.TapOn("تم");
            Assert.False(CopticKeyboardShown(phone));
            phone.TapOn("ترجم");

            var screen = phone.Screen();
            // A Coptic-to-Arabic result shows both the Arabic meaning and the pronunciation.
            Assert.Contains("جبنه", screen);
            Assert.Contains("آلوم", screen);
        }

        [Fact]
        public void GenkKeyAppendsTheAccentOfAWord()
        {
            var phone = OpenTranslator(url);
            phone.TapOn("<الكلمة>");

            // The backtick key goes in before the letters, and the word it builds must still match
            // an entry whose meaning is shown.
            foreach (var key in new[] { "`", "w", "n", "q" })
                phone.TapOn(key);
            phone.TapOn("ترجم");

            Assert.Contains("حياه", phone.Screen());
        }

        [Fact]
        public void ArabicModeTranslatesAnArabicWordToCopticAndSwitchingClearsWordAndResults()
        {
            var phone = OpenTranslator(url);
            phone.TapOn("<الكلمة>");
            foreach (var key in new[] { "r", "w" })
                phone.TapOn(key);
            phone.TapOn("ترجم");
            Assert.Contains("فم", phone.Screen());

            // Switching direction empties the word field and the MainSTL result rows, and it makes
            // the field use the system soft input instead of the Coptic keyboard.
            phone.TapOn("عربى ← قبطى");
            Assert.Equal("", phone.Page.FindByName<Entry>("Word").Text);
            Assert.Empty(phone.Page.FindByName<StackLayout>("MainSTL").Children);
            phone.TapOn("<الكلمة>");
            Assert.False(CopticKeyboardShown(phone));
            Assert.True(Keyboard.SoftInputShown);
            // Type must succeed through the soft input, since the Arabic word cannot be entered
            // with Coptic keys.
            Assert.True(phone.Type("جبنه"));
            phone.TapOn("ترجم");

            var screen = phone.Screen();
            Assert.Contains("alwm", screen);
            Assert.Contains("آلوم", screen);
        }

        [Fact]
        public void AWordNotInTheListsGivesTheNotFoundAlertAndAnEmptyWordNothing()
        {
            var phone = OpenTranslator(url);
            // Baseline count, so that only alerts raised by the following taps are checked.
            int alerts = Platform.Current.Alerts.Count;

            phone.TapOn("ترجم");
            // Translating an empty word adds no alert at all.
            Assert.Equal(alerts, Platform.Current.Alerts.Count);

            phone.TapOn("<الكلمة>");
            foreach (var key in new[] { "z", "z" })
                phone.TapOn(key);
            phone.TapOn("ترجم");
            // An unknown word raises the not-found alert and adds no result rows.
            Assert.Equal(NotFound, Platform.Current.Alerts.Last().Message);
            Assert.Empty(phone.Page.FindByName<StackLayout>("MainSTL").Children);
        }

        [Fact]
        public void AListThatFailedToDownloadIsFetchedAgainWithoutRepeatingTheOthers()
        {
            int copticRequests = 0;
            var server = WebApplication.Create();
            server.Urls.Add("http://127.0.0.1:0");
            // The lists are served as hyphen-separated text. The first Coptic-list request answers
            // 503, so the initial download leaves that list missing, and a later request succeeds.
            server.MapGet("/translate-coptic", () => ++copticRequests == 1 ? Results.StatusCode(503) : Results.Text("alwm-rw"));
            server.MapGet("/translate-arabic", () => Results.Text("جبنه-فم"));
            server.MapGet("/translate-meaning", () => Results.Text("آلوم-رو"));
            server.StartAsync().GetAwaiter().GetResult();
            try
            {
                var phone = OpenTranslator(server.Urls.Single());
                phone.TapOn("عربى ← قبطى");
                phone.TapOn("<الكلمة>");
                phone.Type("فم");

                // Translating "فم" from Arabic needs the Coptic list, so this tap must fetch it
                // again to show "rw".
                phone.TapOn("ترجم");

                Assert.Contains("rw", phone.Screen());
                // "جبنه-فم" splits into two entries, so a count of 2 shows the Arabic list was not
                // doubled by a second download.
                Assert.Equal(2, ((Translator)phone.Page).ArabicList.Count);
            }
            finally
            {
                server.StopAsync().GetAwaiter().GetResult();
            }
        }

        [Fact]
        public void WithNoServerOpeningAndTranslatingTellOfTheFailedDownload()
        {
            // No server is expected to answer at this loopback address, so every download fails.
            var phone = OpenTranslator("http://127.0.0.1:9");
            var translator = (Translator)phone.Page;
            Assert.Equal(DownloadFailed, Platform.Current.Alerts.Last().Message);
            int alerts = Platform.Current.Alerts.Count;
            phone.TapOn("<الكلمة>");
            foreach (var key in new[] { "r", "w" })
                phone.TapOn(key);

            phone.TapOn("ترجم");

            Assert.Empty(translator.CopticList);
            // With the lists still empty, translating must add exactly one alert, the download
            // failure, and not the not-found message.
            Assert.Equal(new[] { DownloadFailed }, Platform.Current.Alerts.Skip(alerts).Select(alert => alert.Message));
        }
    }
}
