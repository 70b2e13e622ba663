// Stand-in for the phone: the part of Xamarin.Forms that the Android and iOS projects give. It has
// a main thread, the only one that may change a shown view, timers, an animation ticker, lays out
// the pages at its screen size and answers the scroll requests of a ScrollView as a renderer would;
// it renders nothing. Its platform is "Android", its idiom Phone.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Sweeper.Phone
{
    public class PhonePlatform : IPlatformServices
    {
        static PhonePlatform current;
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly ConditionalWeakTable<ScrollView, object> answeredScrollViews = new ConditionalWeakTable<ScrollView, object>();
        readonly Thread mainThread;

        PhonePlatform()
        {
            mainThread = new Thread(RunMainLoop) { IsBackground = true, Name = "Phone main thread" };
            mainThread.Start();
        }

        /// <summary>
        /// Boots the phone once: after this, Xamarin.Forms pages can be built on its main thread.
        /// </summary>
        public static void Start()
        {
            if (current != null)
                return;
            current = new PhonePlatform();
            Device.PlatformServices = current;
            Device.Info = new PhoneDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, PhoneSystemResources>();
        }

        /// <summary>
        /// Runs the function on the main thread and waits for its result.
        /// </summary>
        public static T Invoke<T>(Func<T> function)
        {
            if (!current.IsInvokeRequired)
                return function();
            var result = new TaskCompletionSource<T>();
            current.BeginInvokeOnMainThread(() =>
            {
                try { result.SetResult(function()); }
                catch (Exception e) { result.SetException(e); }
            });
            return result.Task.GetAwaiter().GetResult();
        }

        public static void Invoke(Action action) => Invoke(() => { action(); return true; });

        /// <summary>
        /// Creates the app, as the phone does when it is started: each element of its pages gets a
        /// renderer, the main page and each modal page are laid out at the screen size.
        /// </summary>
        public static T Launch<T>(Func<T> createApp) where T : Application
        {
            return Invoke(() =>
            {
                var app = createApp();
                app.DescendantAdded += (s, e) => current.Render(e.Element);
                app.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(Application.MainPage))
                        current.LayOut(app.MainPage);
                };
                app.ModalPushed += (s, e) => current.LayOut(e.Modal);
                current.LayOut(app.MainPage);
                app.SendStart();
                return app;
            });
        }

        /// <summary>
        /// The page on top: the last modal page, else the current page of the navigation.
        /// </summary>
        public static Page ShownPage(Application app)
        {
            return Invoke(() => app.MainPage.Navigation.ModalStack.LastOrDefault()
                ?? (app.MainPage as NavigationPage)?.CurrentPage ?? app.MainPage);
        }

        /// <summary>
        /// The elements below this one; with shownOnly, none that is hidden or inside a hidden one.
        /// </summary>
        public static IEnumerable<Element> Descendants(Element element, bool shownOnly = false)
        {
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                if (shownOnly && child is VisualElement visual && !visual.IsVisible)
                    continue;
                yield return child;
                foreach (var descendant in Descendants(child, shownOnly))
                    yield return descendant;
            }
        }

        /// <summary>
        /// The texts that the page shows, in order.
        /// </summary>
        public static List<string> Texts(Element page)
        {
            return Invoke(() => Descendants(page, true)
                .Select(e => e is Label label ? label.Text : e is Button button ? button.Text : null)
                .Where(text => !string.IsNullOrEmpty(text)).ToList());
        }

        /// <summary>
        /// Renders the page and all that it holds, then lays it out on the whole screen.
        /// </summary>
        void LayOut(Page page)
        {
            Render(page);
            foreach (var element in Descendants(page))
                Render(element);
            page.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
        }

        /// <summary>
        /// Gives the element a renderer: it is measured from then on, refuses changes off the main
        /// thread, and a ScrollView's scroll requests are answered.
        /// </summary>
        void Render(Element element)
        {
            if (element is VisualElement visual && !visual.IsPlatformEnabled)
            {
                visual.IsPlatformEnabled = true;
                // As on Android, a view that has a renderer may only be changed on the main thread.
                visual.PropertyChanged += (s, e) =>
                {
                    if (IsInvokeRequired)
                        throw new InvalidOperationException($"{e.PropertyName} of {s} changed off the main thread");
                };
            }
            if (!(element is ScrollView scrollView) || answeredScrollViews.TryGetValue(scrollView, out _))
                return;
            answeredScrollViews.Add(scrollView, null);
            scrollView.ScrollToRequested += (s, e) => BeginInvokeOnMainThread(() =>
            {
                var position = e.Mode == ScrollToMode.Position
                    ? new Point(e.ScrollX, e.ScrollY)
                    : scrollView.GetScrollPositionForElement((VisualElement)e.Element, e.Position);
                scrollView.SetScrolledPosition(position.X, position.Y);
                scrollView.SendScrollFinished();
            });
        }

        void RunMainLoop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Console.Error.WriteLine($"Phone: unhandled exception on the main thread: {e}"); }
            }
        }

        public bool IsInvokeRequired => Thread.CurrentThread != mainThread;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Dark;

        public void BeginInvokeOnMainThread(Action action) => queue.Add(action);

        public Ticker CreateTicker() => new PhoneTicker(this);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                case NamedSize.Caption: return 12;
                default: return 16;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await new HttpClient().GetAsync(uri, cancellationToken);
            return await response.Content.ReadAsStreamAsync();
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new PhoneStorage();

        public void OpenUriAction(Uri uri) => Console.WriteLine($"Open: {uri}");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => queue.CompleteAdding();

        /// <summary>
        /// Nothing is rendered, so a native view takes no room.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        class MainThreadContext : SynchronizationContext
        {
            readonly PhonePlatform phone;

            public MainThreadContext(PhonePlatform phone) => this.phone = phone;

            public override void Post(SendOrPostCallback callback, object state) => phone.BeginInvokeOnMainThread(() => callback(state));

            public override void Send(SendOrPostCallback callback, object state) => Invoke(() => callback(state));
        }

        /// <summary>
        /// Ticks every 16 ms on the main thread with the time that has passed, so animations run
        /// and finish in their real time.
        /// </summary>
        class PhoneTicker : Ticker
        {
            readonly PhonePlatform phone;
            Timer timer;

            public PhoneTicker(PhonePlatform phone) => this.phone = phone;

            protected override void EnableTimer()
            {
                timer = new Timer(_ => phone.BeginInvokeOnMainThread(() => SendSignals(-1)), null, 0, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        class PhoneDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        /// <summary>
        /// The app's own storage, a folder in the temp directory.
        /// </summary>
        class PhoneStorage : IIsolatedStorageFile
        {
            readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sweeper-phone")).FullName;

            string Full(string path) => Path.Combine(root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }

        class PhoneSystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
