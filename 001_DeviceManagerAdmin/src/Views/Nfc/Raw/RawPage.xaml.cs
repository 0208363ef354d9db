/*
 * Code-behind for a Xamarin.Forms page whose layout comes from build-time compiled XAML.
 */
using DeviceManagerAdmin.MarkupExtension;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Raw
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RawPage : ContentPage
    {
        public RawPage()
        {
            // Builds the XAML-declared content; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
