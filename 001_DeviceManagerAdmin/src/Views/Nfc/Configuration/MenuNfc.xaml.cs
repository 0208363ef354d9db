using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Configuration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuNfc : ContentView
    {
        public MenuNfc()
        {
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;
        private void OnMenuTapped(object sender, EventArgs e)
        {
            // Relays the incoming sender, not this view; with no subscriber the tap is ignored.
            ToggleMenu?.Invoke(sender, e);
        }
    }
}
