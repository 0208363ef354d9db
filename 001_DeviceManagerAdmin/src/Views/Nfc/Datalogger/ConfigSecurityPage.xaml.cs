/*
 * Supplies the code side of a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigSecurityPage : ContentPage
    {
        public ConfigSecurityPage()
        {
            // Builds the controls declared in XAML, which are unavailable before this call
            // returns.
            InitializeComponent();
        }
    }
}
