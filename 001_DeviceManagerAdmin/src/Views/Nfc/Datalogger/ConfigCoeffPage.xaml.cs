/*
 * Xamarin.Forms page whose constructor only loads its build-time-compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Datalogger
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigCoeffPage : ContentPage
	{
		public ConfigCoeffPage()
        {
			// Creates the XAML-declared controls; without it the page stays empty.
			InitializeComponent();
        }
	}
}
