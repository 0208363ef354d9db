using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuDatalogger : ContentView
    {

        public MenuDatalogger()
        {
            InitializeComponent();
        }

        public event EventHandler ToggleMenu;

        void OnMenuTapped(object sender, EventArgs e)
        {
            // Passes on the tapped element as sender; does nothing when no page has subscribed.
            ToggleMenu?.Invoke(sender, e);
        }
    }
}
