/*
 * Exercises the app's navigation end to end on the simulated phone. Every test calls Phone.Launch
 * for a fresh start, finds tappable rows by their visible text through the TapOn extension, and
 * then checks which page class is on top and what its Header label reads. The tests cover the home
 * screen's eight entries, the page each entry opens, and the lessons and rules behind the letters
 * and rules lists. They also cover the back arrow, the hardware back button and the home icon. The
 * last test checks the local notification posted through DependencyService.
 */
using System.Linq;
using Android.App;
using Android.Content;
using AndroidDevice;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Coptic.Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// The eight home entries in screen order. The theory below covers the first seven; the
        /// last entry, the translator, is exercised in TranslatorTests.
        /// </summary>
        static readonly string[] Entries =
        {
            "مقدمة عن اللغة القبطية", "الحروف القبطية", "الأعداد القبطية", "قواعد اللغة القبطية",
            "كلمات قبطية", "جُمل للمحادثه اليوميه", "نصوص باللغة القبطية", "المترجم"
        };

        [Fact]
        public void StartShowsTheHomeScreenWithItsEightEntries()
        {
            var phone = Phone.Launch();

            Assert.IsType<Coptic.Droid.MainActivity>(phone.Activity);
            Assert.IsType<Views.MainPage>(phone.Page);
            // The launched page must be the very instance installed as
            // Application.Current.MainPage, not just a page of the same type.
            Assert.Same(Xamarin.Forms.Application.Current.MainPage, phone.Page);
            var screen = phone.Screen();
            // Tappables counts every tappable row, so the home screen must offer exactly eight of
            // them and nothing else tappable.
            Assert.Equal(8, phone.Tappables.Count);
            Assert.All(Entries, entry => Assert.Contains(entry, screen));
        }

        [Theory]
        [InlineData("مقدمة عن اللغة القبطية", typeof(Views.Intro))]
        [InlineData("الحروف القبطية", typeof(Letters.LettersMaster))]
        [InlineData("الأعداد القبطية", typeof(Views.Numbers))]
        [InlineData("قواعد اللغة القبطية", typeof(Rules.RulesMaster))]
        [InlineData("كلمات قبطية", typeof(Views.Words))]
        [InlineData("جُمل للمحادثه اليوميه", typeof(Views.Phrases))]
        [InlineData("نصوص باللغة القبطية", typeof(CopticTexts.CopticTextsMaster))]
        public void EachHomeEntryOpensItsScreenWithItsHeader(string entry, System.Type screen)
        {
            var phone = Phone.Launch();

            phone.TapOn(entry);

            Assert.IsType(screen, phone.Page);
            // Each screen's Header label repeats the home entry text that opened it.
            Assert.Equal(entry, phone.Header());
        }

        [Fact]
        public void EveryLetterEntryOpensItsLesson()
        {
            var phone = Phone.Launch();
            phone.TapOn("الحروف القبطية");
            var master = phone.Page;

            // Thirty-two letters, where letter n must open a page whose class is named Ln.
            for (int letter = 1; letter <= 32; letter++)
            {
                // Only lines starting with "[" are tappable rows, and the first two come before
                // the letter list. For letter 1 the row text is read at index 2, and tap number 3
                // is taken to be that same row.
                var entry = phone.Screen().Split('\n').Where(l => l.StartsWith("[")).ElementAt(letter + 1);
                phone.Tap(letter + 2);

                Assert.Equal($"L{letter}", phone.Page.GetType().Name);
                // A row joins its texts with " | ", and the lesson's header must be the last of
                // them, so a row showing several labels still matches.
                Assert.EndsWith(" | " + phone.Header(), entry.TrimEnd());
                phone.Back();
                // Hardware back must pop the lesson and restore the same master instance, whose
                // screen is read again on the next iteration.
                Assert.Same(master, phone.Page);
            }
        }

        [Fact]
        public void EveryRuleEntryOpensItsRule()
        {
            var phone = Phone.Launch();
            phone.TapOn("قواعد اللغة القبطية");
            var titles = new[] { "التفريق بين الكلمات القبطية واليونانية", "أدوات التعريف والتنكير", "أدوات الإضافة", "الأمر والنهى" };

            for (int rule = 1; rule <= 4; rule++)
            {
                phone.TapOn(titles[rule - 1]);

                Assert.Equal($"R{rule}", phone.Page.GetType().Name);
                Assert.Equal(titles[rule - 1], phone.Header());
                // The back arrow image returns to the rules list so that the next title can be
                // found on it; rule n's page class is named Rn.
                phone.TapOn("back.png");
            }
        }

        [Fact]
        public void CopticTextsEntryOpensTheLordsPrayer()
        {
            var phone = Phone.Launch();
            phone.TapOn("نصوص باللغة القبطية");

            phone.TapOn("أبانا الذى فى السموات");

            Assert.IsType<CopticTexts.Text1>(phone.Page);
        }

        [Fact]
        public void BackArrowAndBackButtonReturnToThePageBeneath()
        {
            var phone = Phone.Launch();
            var home = phone.Page;
            phone.TapOn("الحروف القبطية");
            var letters = phone.Page;
            phone.TapOn("حرف ألفا");
            int appearances = 0;
            // Subscribed only after the lesson is open, so the count records just the return
            // through the back arrow, which must raise Appearing exactly once.
            letters.Appearing += (sender, e) => appearances++;

            phone.TapOn("back.png");
            Assert.Same(letters, phone.Page);
            Assert.Equal(1, appearances);

            phone.Back();
            Assert.Same(home, phone.Page);
            // After hardware back from the letters list, nothing may be left on the modal stack.
            Assert.Empty(Platform.Current.ModalStack);
        }

        [Fact]
        public void HomeIconGivesAHomeScreenWithNothingStacked()
        {
            var phone = Phone.Launch();
            var firstHome = phone.Page;
            phone.TapOn("نصوص باللغة القبطية");
            phone.TapOn("أبانا الذى فى السموات");

            phone.TapOn("home.png");

            Assert.IsType<Views.MainPage>(phone.Page);
            // The home icon installs a new MainPage as Application.Current.MainPage instead of
            // returning to the first instance, and it leaves the modal stack empty.
            Assert.NotSame(firstHome, phone.Page);
            Assert.Same(Xamarin.Forms.Application.Current.MainPage, phone.Page);
            Assert.Empty(Platform.Current.ModalStack);
        }

        [Fact]
        public void LocalNotificationIsPostedWithTheShopLinkOnTapAndAction()
        {
            Phone.Launch();

            // Title, body and id 0 go through the app's ILocalNotifications implementation; the
            // first posted notification is then read back from NotificationManager.
            DependencyService.Get<ILocalNotifications>().SendLocalNotification("عنوان", "نص", 0);

            var manager = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);
            var notification = manager.Posted[0];
            Assert.Equal("عنوان", notification.Title);
            Assert.Equal("نص", notification.Text);
            // Tapping the notification and tapping its single action must both launch a view
            // intent on the same shop address.
            foreach (var intent in new[] { notification.ContentIntent.Intent, notification.Actions.Single().Intent.Intent })
            {
                Assert.Equal(Intent.ActionView, intent.Action);
                Assert.Equal("http://shop.example/coptic", intent.Data.ToString());
            }
        }
    }
}
