using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui.Nfc;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using ElaTagClassLibrary;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Nfc
{
    /// <summary>
    /// Waits for a tag: DETECTED_TAG shows the reading state, READING_TAG (the tag's pages as hex)
    /// opens its configuration, a tag that reads as no model or FAIL_TAG shows the error state and
    /// the page waits for the next tag.
    /// </summary>
    public class MainNfcViewModel : ViewModelBase
    {
        // Icons are FontAwesomeSolid glyphs: mobile, sync, check, times.
        private const string ICON_WAIT = "\uF3CD";
        private const string ICON_READING = "\uF021";
        private const string ICON_FINISH = "\uF00C";
        private const string ICON_ERROR = "\uF00D";

        /// <summary>
        /// Subscriber of the reading messages: a new page takes them over from the one before.
        /// </summary>
        private static readonly object Reader = new object();

        private string iconNfc;
        private string textNfc;

        public MainNfcViewModel()
        {
            setState(ICON_WAIT, "NFC_STATE_WAIT");
            // NfcFragment sends DETECTED_TAG from Application.Current, typed Application.
            MessagingCenter.Unsubscribe<Application>(Reader, MessengerKeys.DETECTED_TAG);
            // A write's DETECTED_TAG and FAIL_TAG come while other pages are shown: they leave the
            // state as it is.
            MessagingCenter.Subscribe<Application>(Reader, MessengerKeys.DETECTED_TAG, (sender) =>
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (shown)
                    {
                        setState(ICON_READING, "NFC_STATE_READING");
                    }
                }));
            MessagingCenter.Unsubscribe<App, string>(Reader, MessengerKeys.READING_TAG);
            MessagingCenter.Subscribe<App, string>(Reader, MessengerKeys.READING_TAG, async (sender, hex) => await OnTagRead(hex));
            MessagingCenter.Unsubscribe<App, string>(Reader, MessengerKeys.FAIL_TAG);
            MessagingCenter.Subscribe<App, string>(Reader, MessengerKeys.FAIL_TAG, (sender, arg) =>
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (shown)
                    {
                        setState(ICON_ERROR, "NFC_STATE_ERROR");
                    }
                }));
        }

        private bool shown => Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault()?.BindingContext == this;

        public override Task InitializeAsync(object navigationData)
        {
            // A phone without NFC, or with NFC off, cannot read.
            if (NfcService != null && !NfcService.GetNfcStatus())
            {
                setState(ICON_ERROR, "NFC_STATE_ERROR");
            }
            return base.InitializeAsync(navigationData);
        }

        private async Task OnTagRead(string hex)
        {
            if (loadTag(hex) == null)
            {
                setState(ICON_ERROR, "NFC_STATE_ERROR");
                return;
            }
            setState(ICON_FINISH, "NFC_STATE_FINISH");
            // A tag read with a configuration open replaces it.
            if (Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault()?.BindingContext is ContainerNfcViewModel)
            {
                await Application.Current.MainPage.Navigation.PopAsync(false);
            }
            await NavigationService.NavigateToAsync<ContainerNfcViewModel>(hex);
        }

        private async Task OnScaniOS_Clicked()
        {
            setState(ICON_READING, "NFC_STATE_READING");
            await OnTagRead(NfcService.ReadTagiOS());
        }

        /// <summary>
        /// Reads the tag's pages into its model and keeps it in DataService: RawTag, the
        /// DataloggerEn12830 of a 200- or 300-series tag (a new one for any other tag), the sensors
        /// of a LoRa tag, checked when its value names them. Null, and DataService unchanged, for
        /// pages holding no tag.
        /// </summary>
        public static TagBase loadTag(string hex)
        {
            TagBase tag = TagNfcReader.read(hex);
            if (tag == null)
            {
                return null;
            }
            DataService data = DataService.getInstance();
            data.RawTag = tag;
            data.DataloggerEn12830 = new DataLoggerV200();
            data.CustomLoRaSensors = new ObservableCollection<LoRaModel>();
            if (tag is TagBleBase200 tag200 && tag200.datalogger != null)
            {
                data.DataloggerEn12830 = tag200.datalogger;
            }
            else if (tag is TagBleBase300 tag300)
            {
                Calibration calibration = tag300.calibration ?? new Calibration();
                DataLoggerV300 datalogger = tag300.datalogger ?? new DataLoggerV300();
                data.DataloggerEn12830 = new DataLoggerV200()
                {
                    CalibEN = calibration.CalibEN,
                    NbPolyVal = calibration.NbPolyVal,
                    PolyCoef = calibration.PolyCoef,
                    PolyExpo = calibration.PolyExpo,
                    ReportDate = datalogger.ReportDate,
                    NbCalibVal = datalogger.NbCalibVal,
                    TargetVal = datalogger.TargetVal,
                    MeasVal = datalogger.MeasVal,
                    EtalResult = datalogger.EtalResult,
                    CalibDate = datalogger.CalibDate,
                    CalibHour = datalogger.CalibHour,
                    CalibTZ = datalogger.CalibTZ
                };
            }
            else if (tag is TagLora lora && lora.properties?.Sensors?.items != null)
            {
                var chosen = (lora.properties.Sensors.value?.ToString() ?? string.Empty).Split(',');
                foreach (object item in lora.properties.Sensors.items)
                {
                    data.CustomLoRaSensors.Add(new LoRaModel { SensorType = item.ToString(), ValueCheck = chosen.Contains(item.ToString()) });
                }
            }
            return tag;
        }

        private void setState(string icon, string textKey)
        {
            IconNfc = icon;
            TextNfc = TranslateExtension.GetLangRessource(textKey);
        }

        public ICommand ScaniOS_Clicked => new AsyncCommand(OnScaniOS_Clicked);

        public string IconNfc
        {
            get => iconNfc;
            set => SetProperty(ref iconNfc, value);
        }

        public string TextNfc
        {
            get => textNfc;
            set => SetProperty(ref textNfc, value);
        }
    }
}
