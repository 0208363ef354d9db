/*
 * A Xamarin.Forms page whose content comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewFilePage : ContentPage
    {
        public ViewFilePage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
