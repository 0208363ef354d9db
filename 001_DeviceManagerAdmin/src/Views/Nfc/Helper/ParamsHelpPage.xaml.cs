/*
 * Xamarin.Forms page with no code-behind logic; all its content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Helper
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ParamsHelpPage : ContentPage
    {
        public ParamsHelpPage()
        {
            // Builds the XAML-defined content; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
