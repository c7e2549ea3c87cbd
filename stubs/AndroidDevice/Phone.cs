// Stand-in for the phone. It launches the activity marked MainLauncher as Android does, shows
// the page on top as text, numbering what can be tapped, and takes the user's taps, typing and
// back button. Each of them runs on the main thread until all the work it started is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AndroidDevice
{
    public sealed class Phone
    {
        readonly List<Element> tappables = new List<Element>();

        Phone(Activity activity) => Activity = activity;

        public Activity Activity { get; }

        /// <summary>False once the back button has closed the app.</summary>
        public bool Running { get; private set; } = true;

        public Page Page => Platform.Current.CurrentPage;

        /// <summary>Launches the activity that the app's assemblies mark as MainLauncher.</summary>
        public static Phone Launch(Action<string> alertShown = null)
        {
            var launcher = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
                .SelectMany(LoadTypes)
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(launcher);
            MainThread.Run(() =>
            {
                activity.PerformCreate(null);
                if (alertShown != null)
                    Platform.Current.AlertShown += alert => alertShown($"[alert] {alert.Title} {alert.Message} [{alert.Cancel ?? alert.Accept}]".Replace("  ", " "));
            });
            return new Phone(activity);
        }

        static IEnumerable<System.Type> LoadTypes(string path)
        {
            try
            {
                return Assembly.LoadFrom(path).GetTypes();
            }
            catch (Exception e) when (e is BadImageFormatException || e is ReflectionTypeLoadException || e is FileLoadException)
            {
                return System.Type.EmptyTypes;
            }
        }

        /// <summary>The page on top as text: one line a label, image or entry, with [N] before what can be tapped.</summary>
        public string Screen()
        {
            tappables.Clear();
            var text = new StringBuilder();
            text.AppendLine($"== {Page.GetType().Name}");
            Show(Page, text);
            return text.ToString();
        }

        /// <summary>The things that can be tapped, numbered from 1 as Screen shows them.</summary>
        public IReadOnlyList<Element> Tappables
        {
            get
            {
                Screen();
                return tappables.ToArray();
            }
        }

        void Show(Element element, StringBuilder text)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            if (IsTappable(element))
            {
                tappables.Add(element);
                text.AppendLine($"[{tappables.Count}] {string.Join(" | ", Texts(element))}");
                return;
            }
            var own = Text(element);
            if (own != null)
                text.AppendLine("    " + own);
            foreach (var child in element.LogicalChildren)
                Show(child, text);
        }

        static bool IsTappable(Element element) =>
            element is Button button ? !button.InputTransparent && button.IsEnabled
            : element is InputView || element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            var own = Text(element);
            if (own != null)
                yield return own;
            foreach (var child in element.LogicalChildren)
                foreach (var text in Texts(child))
                    yield return text;
        }

        static string Text(Element element)
        {
            switch (element)
            {
                case Label label: return string.IsNullOrEmpty(label.Text) ? null : label.Text;
                case Button button: return button.Text;
                case Image image: return (image.Source as FileImageSource)?.File;
                case Entry entry: return $"<{(string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text)}>{(entry.IsFocused ? " (focused)" : "")}";
                default: return null;
            }
        }

        public void Tap(int number)
        {
            var element = tappables.Count >= number && number > 0 ? tappables[number - 1] : null;
            if (element == null)
                throw new ArgumentOutOfRangeException(nameof(number), "Nothing to tap with that number.");
            MainThread.Run(() =>
            {
                if (element is Button button)
                    button.SendClicked();
                else if (element is InputView input)
                    input.Focus();
                else
                    foreach (var tap in ((View)element).GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        tap.SendTapped((View)element);
            });
        }

        /// <summary>The system keyboard typing into the focused entry; false when no entry has focus.</summary>
        public bool Type(string text)
        {
            var entry = Page.Descendants().OfType<InputView>().FirstOrDefault(e => e.IsFocused && e.IsVisible);
            if (entry == null)
                return false;
            MainThread.Run(() => entry.Text += text);
            return true;
        }

        /// <summary>The phone's back button: the page handles it, else the app closes.</summary>
        public void Back()
        {
            MainThread.Run(() =>
            {
                if (!Page.SendBackButtonPressed())
                    Running = false;
            });
        }
    }
}
