// Does what Android does to start the app: launches the launcher activity, then prints the
// texts that the home page shows.
using System;
using System.Linq;
using DeviceManagerAdmin.Droid;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Example
{
    public static class Program
    {
        public static void Main()
        {
            new MainActivity().Launch();

            var home = ((NavigationPage)Application.Current.MainPage).CurrentPage;
            Console.WriteLine(home.GetType().Name);
            Print(home);
        }

        private static void Print(Element element)
        {
            if (element is Label label && !string.IsNullOrWhiteSpace(label.Text))
            {
                Console.WriteLine("  " + label.Text);
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                Print(child);
            }
        }
    }
}
