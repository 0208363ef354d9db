/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartDataloggerPage : ContentPage
    {
        public StartDataloggerPage()
        {
            // Builds the XAML-declared controls; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
