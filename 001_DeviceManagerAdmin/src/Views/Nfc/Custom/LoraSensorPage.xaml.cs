/*
 * Code-behind for a content page whose constructor only loads the layout declared in its compiled
 * XAML.
 */
using DeviceManagerAdmin.ViewModel.Nfc.Custom;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Custom
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoraSensorPage : ContentPage
    {
        public LoraSensorPage()
        {
            // Builds the XAML-defined elements; any code touching them must come after this call.
            InitializeComponent();
        }
    }
}
