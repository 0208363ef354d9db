using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DeviceManagerAdmin.Droid;
using Xamarin.Forms;
using Xunit;

// The app's tests share Forms' Application.Current, the Locator and DataService: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceManagerAdmin.Tests
{
    /// <summary>
    /// Starts the app as Android does and acts as the user: taps run what is bound to the view.
    /// </summary>
    public static class AppHarness
    {
        public static NavigationPage Start()
        {
            new MainActivity().Launch();
            return (NavigationPage)Application.Current.MainPage;
        }

        public static Page Current => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        public static IEnumerable<T> All<T>(Element root) where T : Element
        {
            if (root is T found)
                yield return found;
            foreach (var child in ((IElementController)root).LogicalChildren.ToList())
                foreach (var item in All<T>(child))
                    yield return item;
        }

        public static IEnumerable<string> Texts(Element root) =>
            All<Label>(root).Select(l => l.Text).Where(t => !string.IsNullOrWhiteSpace(t));

        /// <summary>
        /// Taps the view: its tap recognizers fire as on the phone.
        /// </summary>
        public static void Tap(View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                tap.SendTapped(view);
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met");
                Thread.Sleep(20);
            }
        }

        public static string Text(string key) => MarkupExtension.TranslateExtension.GetLangRessource(key);
    }
}
