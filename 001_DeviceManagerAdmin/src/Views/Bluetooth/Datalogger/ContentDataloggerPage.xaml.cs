/*
 * Compiled-XAML content view whose OnMenuTapped handler re-raises the tap as its own ToggleMenu
 * event.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentDataloggerPage : ContentView
    {
        public ContentDataloggerPage()
        {
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;

        private void OnMenuTapped(object sender, EventArgs e)
        {
            // With no subscribers the tap is ignored; otherwise the original sender and arguments
            // pass through unchanged.
            ToggleMenu?.Invoke(sender, e);
        }
    }
}
