using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Configuration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NfcConfigPage : ContentView
    {
        public NfcConfigPage()
        {
            // Must run first; named markup elements stay null until it does.
            InitializeComponent();
        }
    }
}
