using System.Reactive.Disposables;
using System.Reactive.Linq;
using ElaTagClassLibrary.ViewModels.Nfc.Configuration;
using DeviceManagerAdmin.Views.Cards.Rfid.S70;
using DeviceManagerAdmin.Views.Cards.Rfid.S50;
using DeviceManagerAdmin.Views.Cards.Rfid.HfParams;
using DeviceManagerAdmin.Views.Cards.Rfid.UlC;
using DeviceManagerAdmin.Views.Cards.Rfid.Ul;
using DeviceManagerAdmin.Views.Cards;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DeviceManagerAdmin.Views.Nfc.Configuration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuNfc : ContentView
    {
        /// <summary>
        /// Code-behind for the NFC configuration menu; the view's layout and entries are declared
        /// in the matching markup file.
        /// </summary>
        public MenuNfc()
        {
            // Must run first, since it builds the controls from the markup.
            InitializeComponent();
        }
    }
}
