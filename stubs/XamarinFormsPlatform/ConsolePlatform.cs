// Stand-in for the Xamarin.Forms platform (the Android / iOS renderer and device services) that a
// console program or a test does not have. It gives Forms a UI thread with its own dispatch loop,
// a renderer's mark on each element so layouts run, a ticker that really ticks so animations advance in real time, and StartTimer; members that the
// control never reaches throw NotSupportedException.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace XamarinFormsPlatform
{
    public class ConsolePlatform : IPlatformServices
    {
        static ConsolePlatform installed;
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread uiThread;

        ConsolePlatform()
        {
            uiThread = new Thread(Loop) { IsBackground = true, Name = "Forms UI thread" };
            uiThread.Start();
        }

        /// <summary>Installs the stand-in as Device.PlatformServices (once per process).</summary>
        public static void Install()
        {
            if (installed != null) return;
            installed = new ConsolePlatform();
            Device.PlatformServices = installed;
        }

        /// <summary>
        /// Does a renderer's part for a root element and everything below it, now and later: marks
        /// each one platform-enabled, which Forms waits for before it lays children out.
        /// </summary>
        public static void Render(VisualElement root)
        {
            root.IsPlatformEnabled = true;
            foreach (var element in root.Descendants()) Enable(element);
            root.DescendantAdded += (sender, e) => Enable(e.Element);
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual) visual.IsPlatformEnabled = true;
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (var action in queue.GetConsumingEnumerable()) action();
        }

        class UiContext : SynchronizationContext
        {
            readonly ConsolePlatform platform;
            public UiContext(ConsolePlatform platform) { this.platform = platform; }
            public override void Post(SendOrPostCallback d, object state) => platform.BeginInvokeOnMainThread(() => d(state));
        }

        public bool IsInvokeRequired => Thread.CurrentThread != uiThread;

        public void BeginInvokeOnMainThread(Action action) => queue.Add(action);

        public Ticker CreateTicker() => new RealTimeTicker(this);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                if (!callback()) timer.Dispose();
            }), null, interval, interval);
        }

        class RealTimeTicker : Ticker
        {
            readonly ConsolePlatform platform;
            Timer timer;
            public RealTimeTicker(ConsolePlatform platform) { this.platform = platform; }
            protected override void EnableTimer() => timer = new Timer(_ => platform.BeginInvokeOnMainThread(() => SendSignals()), null, 0, 16);
            protected override void DisableTimer() { timer?.Dispose(); timer = null; }
        }

        public string RuntimePlatform => "Console";
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
