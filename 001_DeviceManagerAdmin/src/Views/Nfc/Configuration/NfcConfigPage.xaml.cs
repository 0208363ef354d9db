using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Configuration
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NfcConfigPage : ContentView
    {
        public NfcConfigPage()
        {
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;
        private void OnMenuTapped(object sender, EventArgs e)
        {
            // Does nothing when no handler is attached; passes on the tapped element and event
            // args unchanged.
            ToggleMenu?.Invoke(sender, e);
        }
    }
}
