using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalibrationResultPage : ContentPage
    {
    }
}
