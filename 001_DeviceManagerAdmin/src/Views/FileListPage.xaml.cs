/*
 * Code-behind for a Xamarin.Forms page whose layout is compiled from XAML at build time.
 */
using DeviceManagerAdmin.Ressources;
using MvvmHelpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DeviceManagerAdmin.MarkupExtension;

namespace DeviceManagerAdmin.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FileListPage : ContentPage
    {
        public FileListPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page stays
            // empty.
            InitializeComponent();
        }
    }
}
