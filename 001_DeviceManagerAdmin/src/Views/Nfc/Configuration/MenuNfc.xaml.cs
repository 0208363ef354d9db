/*
 * A Xamarin.Forms content view that forwards taps from its XAML-compiled layout to ToggleMenu
 * subscribers.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Configuration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuNfc : ContentView
    {
        internal bool is_clear = false;

        public MenuNfc()
        {
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;
        private void OnMenuTapped(object sender, EventArgs e)
        {
            // Passes the original sender and arguments through unchanged, and does nothing when no
            // handler is attached.
            ToggleMenu?.Invoke(sender, e);
        }
    }
}
