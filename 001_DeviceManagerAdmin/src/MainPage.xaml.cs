/*
 * Xamarin.Forms page whose constructor only builds its XAML-declared interface.
 */
using Xamarin.Forms;

namespace DeviceManagerAdmin
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
