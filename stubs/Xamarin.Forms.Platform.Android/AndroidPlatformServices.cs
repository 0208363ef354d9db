// Stands in for the Android platform services of Xamarin.Forms.Platform.Android. Nothing is drawn:
// the caller's thread acts as the main thread, where queued actions run in order; timers run on
// System.Threading timers; named sizes are plain numbers; no animation runs (as on a phone with
// animations switched off).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal class AndroidPlatformServices : IPlatformServices
    {
        private static readonly HttpClient http = new HttpClient();
        private readonly Queue<Action> mainQueue = new Queue<Action>();
        private bool running;

        /// <summary>
        /// Always false, so no caller ever hands work over to another thread. Xamarin.Forms on
        /// Android reports true on any thread other than the main looper's.
        /// </summary>
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Fixed at Light. On Android, Forms follows the phone's night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// Runs the action now, or after the ones already running or queued.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            lock (mainQueue)
            {
                mainQueue.Enqueue(action);
                if (running)
                {
                    return;
                }
                running = true;
            }
            while (true)
            {
                Action next;
                lock (mainQueue)
                {
                    if (mainQueue.Count == 0)
                    {
                        running = false;
                        return;
                    }
                    next = mainQueue.Dequeue();
                }
                try
                {
                    next();
                }
                catch
                {
                    lock (mainQueue)
                        running = false;
                    throw;
                }
            }
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    timer.Dispose();
                }
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public Ticker CreateTicker() => new NoAnimationTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                case NamedSize.Header: return 32;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default. On Android, Forms maps the names it knows to platform
        /// colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException("No isolated storage on the stand-in platform.");
        }

        public void OpenUriAction(Uri uri)
        {
            throw new NotSupportedException("No browser on the stand-in platform: use Xamarin.Essentials.");
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every view measures as zero here. Xamarin.Forms on Android measures the native view of
        /// the view's renderer.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(Size.Zero);
        }

        private class NoAnimationTicker : Ticker
        {
            public override bool SystemEnabled => false;

            protected override void EnableTimer() { }

            protected override void DisableTimer() { }
        }
    }

    internal class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
