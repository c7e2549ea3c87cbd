// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init,
// FormsAppCompatActivity and the platform that shows the application's pages. It draws nothing:
// it keeps the page on top, sends Appearing and Disappearing as pages come and go, answers
// alerts, focuses entries, and runs the main thread's queue.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new Platform.Android.AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResourcesProvider>();
            Platform.Android.Platform.Start((Activity)activity);
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>
        /// Stored but never read by this stub, while the real activity inflates these layouts for
        /// its tab bar and toolbar.
        /// </summary>
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);

        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            Platform.Current.Show(application);
            application.SendStart();
        }
    }

    /// <summary>
    /// Shows the application's MainPage and the modal pages pushed over it. A new MainPage comes
    /// with nothing stacked above it.
    /// </summary>
    public sealed class Platform : INavigation
    {
        readonly Activity activity;
        readonly List<Page> modals = new List<Page>();
        readonly ConditionalWeakTable<VisualElement, global::Android.Views.View> views =
            new ConditionalWeakTable<VisualElement, global::Android.Views.View>();
        Application application;
        Page root;

        Platform(Activity activity) => this.activity = activity;

        public static Platform Current { get; private set; }

        /// <summary>The page on top: the last modal page, else MainPage.</summary>
        public Page CurrentPage => modals.Count > 0 ? modals[modals.Count - 1] : root;

        /// <summary>Every alert shown, each dismissed with its cancel button.</summary>
        public List<AlertArguments> Alerts { get; } = new List<AlertArguments>();

        public event Action<AlertArguments> AlertShown;

        internal static void Start(Activity activity)
        {
            if (Current != null)
                MessagingCenter.Unsubscribe<Page, AlertArguments>(Current, Page.AlertSignalName);
            Current = new Platform(activity);
            MessagingCenter.Subscribe<Page, AlertArguments>(Current, Page.AlertSignalName, (sender, alert) => Current.ShowAlert(alert));
        }

        /// <summary>
        /// Answers each alert at once, with no tap: false when it has a cancel button and true
        /// otherwise, whereas Android waits for the user to tap a button of the dialog.
        /// </summary>
        void ShowAlert(AlertArguments alert)
        {
            Alerts.Add(alert);
            AlertShown?.Invoke(alert);
            alert.SetResult(alert.Cancel == null);
        }

        internal void Show(Application app)
        {
            application = app;
            app.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    SetPage(app.MainPage);
            };
            SetPage(app.MainPage);
        }

        void SetPage(Page page)
        {
            CurrentPage?.SendDisappearing();
            modals.Clear();
            root = page;
            application.NavigationProxy.Inner = this;
            Present(page);
        }

        void Present(Page page)
        {
            foreach (var element in page.Descendants())
            {
                if (element is InputView input && !views.TryGetValue(input, out _))
                {
                    var view = new global::Android.Views.View(activity.Window);
                    views.Add(input, view);
                    ((IVisualElementController)input).FocusChangeRequested += (sender, e) => e.Result = e.Focus ? view.RequestFocus() : Unfocus(view);
                    view.FocusChange += (sender, focused) =>
                    {
                        if (focused)
                            ((InputMethodManager)activity.GetSystemService(Context.InputMethodService)).ShowSoftInput(view, 0);
                        input.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focused);
                    };
                }
            }
            page.IsPlatformEnabled = true;
            page.SendAppearing();
        }

        static bool Unfocus(global::Android.Views.View view)
        {
            view.ClearFocus();
            return true;
        }

        public IReadOnlyList<Page> ModalStack => modals.ToArray();

        public IReadOnlyList<Page> NavigationStack => new Page[0];

        public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

        /// <summary>
        /// The animated flag is ignored and the push completes at once in this stub; the real
        /// platform animates the page in before its task completes.
        /// </summary>
        public Task PushModalAsync(Page modal, bool animated)
        {
            CurrentPage.SendDisappearing();
            modals.Add(modal);
            Present(modal);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var modal = modals[modals.Count - 1];
            modals.RemoveAt(modals.Count - 1);
            modal.SendDisappearing();
            CurrentPage.SendAppearing();
            return Task.FromResult(modal);
        }

        // As on Android, page-stack navigation needs a NavigationPage.
        static InvalidOperationException NeedsNavigationPage() =>
            new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");

        public Task PushAsync(Page page) => throw NeedsNavigationPage();
        public Task PushAsync(Page page, bool animated) => throw NeedsNavigationPage();
        public Task<Page> PopAsync() => throw NeedsNavigationPage();
        public Task<Page> PopAsync(bool animated) => throw NeedsNavigationPage();
        public Task PopToRootAsync() => throw NeedsNavigationPage();
        public Task PopToRootAsync(bool animated) => throw NeedsNavigationPage();
        public void InsertPageBefore(Page page, Page before) => throw NeedsNavigationPage();
        public void RemovePage(Page page) => throw NeedsNavigationPage();
    }

    /// <summary>
    /// The main thread's message queue. Run does a piece of work on it and then runs what that
    /// work posted (await continuations, BeginInvokeOnMainThread, timers) until nothing is left,
    /// async void handlers included.
    /// </summary>
    public sealed class MainThread : SynchronizationContext
    {
        static readonly MainThread instance = new MainThread();
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int pending;
        Thread thread;

        public static bool IsCurrent => instance.thread == Thread.CurrentThread;

        public static void Run(Action work, int timeoutMilliseconds = 30000)
        {
            var previous = Current;
            SetSynchronizationContext(instance);
            instance.thread = Thread.CurrentThread;
            try
            {
                work();
                var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
                while (true)
                {
                    if (instance.queue.TryTake(out var action))
                        action();
                    else if (Volatile.Read(ref instance.pending) == 0)
                        break;
                    else if (!instance.queue.TryTake(out action, deadline - DateTime.UtcNow > TimeSpan.Zero ? deadline - DateTime.UtcNow : TimeSpan.Zero))
                        throw new TimeoutException("The main thread's work did not finish.");
                    else
                        action();
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        public static void Post(Action action) => instance.queue.Add(action);

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref pending);
            queue.Add(() => { });
        }
    }

    sealed class AndroidPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => !MainThread.IsCurrent;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light in this stub; on Android the theme follows the device's night mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Delay(interval).ContinueWith(_ => MainThread.Post(() =>
            {
                if (callback())
                    StartTimer(interval, callback);
            }));
        }

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        // Android's sizes in scaled pixels.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default here, whereas Xamarin.Forms on Android looks names up
        /// among Android's system colours.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        // What no page of this app uses: there is no screen to measure or animate on, no store
        // and no browser.
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }

    sealed class SystemResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// An empty dictionary in this stub; the real provider fills in the Device.Styles entries
        /// such as TitleStyle and BodyStyle.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
