/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.CustomFrame
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainCustomFramePage : ContentPage
    {
        public MainCustomFramePage()
        {
            // Builds the XAML-declared controls; they are unavailable until this runs.
            InitializeComponent();
        }
    }
}
