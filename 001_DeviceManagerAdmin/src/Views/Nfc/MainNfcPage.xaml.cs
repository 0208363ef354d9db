/*
 * Code-behind for a Xamarin.Forms page whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainNfcPage : ContentPage
    {
        public MainNfcPage()
        {
            // Builds the XAML-declared controls, so it must run before code touches them.
            InitializeComponent();
        }
    }
}
