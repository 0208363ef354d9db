using DeviceManagerAdmin.ElasticApm.Agent.Core.Tracing;
using DeviceManagerAdmin.Service.MixpanelService;
using DeviceManagerAdmin.Service.User;
using DeviceManagerAdmin.ViewModel.Nfc.Datalogger;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.Views.Nfc.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataloggerNfcPage : ContentPage
    {
        /// <summary>
        /// No BindingContext is set here, so the page's bindings resolve only after one is assigned
        /// from outside.
        /// </summary>
        public DataloggerNfcPage()
        {
            InitializeComponent();
        }
    }
}
