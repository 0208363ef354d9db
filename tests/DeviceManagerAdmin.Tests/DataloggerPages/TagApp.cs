using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.Views.Bluetooth;
using DeviceManagerAdmin.Views.Bluetooth.Datalogger;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using DeviceManagerAdmin.Views.Widgets.Cards;
using Plugin.BluetoothLE;
using Xamarin.Essentials;
using Xamarin.Forms;
using static DeviceManagerAdmin.Tests.AppHarness;

namespace DeviceManagerAdmin.Tests.DataloggerPages
{
    /// <summary>
    /// From the app's start to a simulated tag's advertising page, and the dialogs seen on the way.
    /// </summary>
    public static class TagApp
    {
        private static int next;

        /// <summary>
        /// A temperature tag with a name and address of its own, answering nothing yet.
        /// </summary>
        public static SimulatedTag NewTag() =>
            new SimulatedTag("DL " + ++next, "AA:BB:CC:DD:06:" + next.ToString("X2"), -60, Converter.StringToByteArray("05166E2ABBFE"));

        /// <summary>
        /// Clears dialogs, mails and air; gives the app an empty files folder. The answers are what
        /// the user answers next.
        /// </summary>
        public static void Reset(params string[] answers)
        {
            Preferences.StorePath = Path.Combine(Path.GetTempPath(), "DeviceManagerAdmin.DataloggerPages", "preferences.json");
            Android.App.Application.ExternalFilesPath = Path.Combine(Path.GetTempPath(), "DeviceManagerAdmin.DataloggerPages", "files");
            if (Directory.Exists(Android.App.Application.ExternalFilesPath))
                Directory.Delete(Android.App.Application.ExternalFilesPath, true);
            UserDialogs.Shown.Clear();
            UserDialogs.Answers.Clear();
            foreach (string answer in answers)
                UserDialogs.Answers.Enqueue(answer);
            Email.Composed.Clear();
            SimulatedAir.Reset();
        }

        /// <summary>
        /// From a reset app's start: home → Bluetooth tile → the tag's row.
        /// </summary>
        public static AdvertisingPage OpenTag(SimulatedTag tag, params string[] answers)
        {
            Reset(answers);
            OpenTile<BluetoothPage>("MENU_BLE");
            SimulatedAir.Add(tag);
            var list = All<ListView>(Current).Single();
            Tap(list.TemplatedItems.Cast<ViewCell>().Single(c => All<Label>(c.View).Any(l => l.Text == tag.Name)).View);
            WaitFor(() => Current is AdvertisingPage);
            return (AdvertisingPage)Current;
        }

        /// <summary>
        /// The advertising page's data logger button: the data logger page of the tag.
        /// </summary>
        public static DataloggerPage OpenLogger(SimulatedTag tag, params string[] answers)
        {
            OpenTag(tag, answers);
            Press("BTN_DATALOGGER");
            WaitFor(() => Current is DataloggerPage);
            return (DataloggerPage)Current;
        }

        /// <summary>
        /// The rows of the page's table, each as "day time value".
        /// </summary>
        public static string[] Rows(Page page) =>
            All<ListView>(page).First().TemplatedItems.Cast<ViewCell>().Select(c => string.Join(" ", All<Label>(c.View).Select(l => l.Text))).ToArray();

        /// <summary>
        /// Taps the large button of the current page that bears the translated text.
        /// </summary>
        public static void Press(string key) =>
            Tap(All<ButtonLargeIcon>(Current).Single(b => b.TextValue == Text(key)));

        /// <summary>
        /// Taps the data logger menu's card of the action.
        /// </summary>
        public static void Action(string key) =>
            Tap(All<CardMenu>(Current).First(c => c.CardValue == Text(key)));

        /// <summary>
        /// The texts of the labels on screen: hidden ones and those inside hidden views left out.
        /// </summary>
        public static IEnumerable<string> Seen(Element root) =>
            root is VisualElement view && !view.IsVisible ? Enumerable.Empty<string>() :
            (root is Label label && !string.IsNullOrWhiteSpace(label.Text) ? new[] { label.Text } : new string[0])
                .Concat(((IElementController)root).LogicalChildren.ToList().SelectMany(Seen));

        public static bool Shown(DialogKind kind, string key)
        {
            lock (UserDialogs.Shown)
                return UserDialogs.Shown.Any(d => d.Kind == kind && d.Message == Text(key));
        }
    }
}
