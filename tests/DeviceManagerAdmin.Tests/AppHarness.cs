using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DeviceManagerAdmin.Droid;
using DeviceManagerAdmin.Views.Widgets;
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
        /// <summary>
        /// Leaves the pages of an earlier start, then starts the app as Android does.
        /// </summary>
        public static NavigationPage Start()
        {
            while (Application.Current?.MainPage is NavigationPage old && old.Navigation.NavigationStack.Count > 1)
                Back();
            new MainActivity().Launch();
            return (NavigationPage)Application.Current.MainPage;
        }

        /// <summary>
        /// From the app's start, taps the home tile bearing the key's text and waits for its page.
        /// </summary>
        public static TPage OpenTile<TPage>(string key) where TPage : Page
        {
            var home = Start().CurrentPage;
            Tap(All<CustomFrame>(home).Single(f => f.Value == Text(key)));
            WaitFor(() => Current is TPage);
            return (TPage)Current;
        }

        public static void Back() => ((NavigationPage)Application.Current.MainPage).SendBackButtonPressed();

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
