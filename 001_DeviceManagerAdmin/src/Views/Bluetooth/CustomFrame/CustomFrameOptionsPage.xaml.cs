/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using DeviceManagerAdmin.Views.Bluetooth.CustomFrame;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.CustomFrame
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomFrameOptionsPage : ContentPage
    {
        public CustomFrameOptionsPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
