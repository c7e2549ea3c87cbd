using System.Linq;
using System.Text.RegularExpressions;
using AndroidDevice;
using Xamarin.Forms;
using Xunit;

// The app's state (Application.Current, the platform, DependencyService) is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Coptic.Tests
{
    /// <summary>A user of the phone: taps what shows a text, reads the header.</summary>
    static class User
    {
        public static void TapOn(this Phone phone, string text)
        {
            var line = phone.Screen().Split('\n').First(l => l.StartsWith("[") && l.Substring(l.IndexOf("] ") + 2).Split(" | ").Contains(text));
            phone.Tap(int.Parse(Regex.Match(line, @"^\[(\d+)\]").Groups[1].Value));
        }

        public static string Header(this Phone phone) => phone.Page.FindByName<Label>("Header").Text;
    }
}
