/*
 * Code-behind for a Xamarin.Forms page whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Helper
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelperPage : ContentPage
    {
        public HelperPage()
        {
            // Builds the elements declared in the paired XAML before anything uses them.
            InitializeComponent();
        }
    }
}
