/*
 * Lets the user pick custom LoRa sensors and writes the choice back to the tag being configured.
 * When the page appears, Items is bound to DataService's CustomLoRaSensors list. When it
 * disappears, the checked sensor types are joined into a comma list. The LoRa factory turns that
 * list into the tag's Sensors value, and the same list is copied to the row passed in at
 * navigation. InitializeAsync must therefore run before the page disappears.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.Factories.Lora;
using DeviceManagerAdmin.Models.Ui;
using DeviceManagerAdmin.Models.Ui.Nfc;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using MvvmHelpers.Commands;
using DeviceManagerAdmin.Utils;

namespace DeviceManagerAdmin.ViewModel.Nfc.Custom
{
   public  class LoraSensorViewModel : ViewModelBase
    {
        ObservableCollection<LoRaModel> items = new ObservableCollection<LoRaModel>();
        private NfcTagUi row;

        /// <summary>
        /// The navigation parameter is the configuration page's Sensors row.
        /// </summary>
        public override Task InitializeAsync(object navigationData)
        {
            // Kept for OnCustomLoRa_OnDisappearing, which writes the chosen list back into this
            // row; a parameter of another type makes this cast throw.
            row = (NfcTagUi)navigationData;
            return base.InitializeAsync(navigationData);
        }

        private async Task  OnCustomLoRa_OnAppearing()
        {
            Items = DataService.getInstance().CustomLoRaSensors;
        }
        private async Task OnCustomLoRa_OnDisappearing()
        {
            var array = string.Empty;

            foreach (LoRaModel x in Items)
            {
                    // Each checked sensor adds its type and a comma, so checking A and C gives
                    // "A,C," before the trim below.
                    if (x.ValueCheck) { array = array + x.SensorType + ","; }
            }
            if (array.Length > 0)
            {
                // Drops the trailing comma; with nothing checked the string stays empty and is
                // still passed to the factory and the row.
                array = array.Substring(0,array.Length-1);
            }
            // The factory builds the new Sensors value from the current items and the comma list;
            // RawTag must be a TagLora here or the member access fails.
            var items = (DataService.getInstance().RawTag as TagLora).properties.Sensors.items;
            (DataService.getInstance().RawTag as TagLora).properties.Sensors =
            FactoryLoRa.getInstance().computeLoraValue(items, array);
            // The row shows the new value on return.
            row.Custom_Value = array;

        }
        public ICommand CustomLoRa_OnAppearing { get { return new AsyncCommand(OnCustomLoRa_OnAppearing); } }
        public ICommand CustomLoRa_OnDisappearing { get { return new AsyncCommand(OnCustomLoRa_OnDisappearing); } }
        public ObservableCollection<LoRaModel> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }

        public LoraSensorViewModel()
        {

        }
    }
}
