using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataloggerNfcPage : ContentPage
    {
        public DataloggerNfcPage()
        {
            // Builds the compiled XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
