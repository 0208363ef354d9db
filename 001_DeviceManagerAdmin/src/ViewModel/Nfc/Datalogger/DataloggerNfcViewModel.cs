/*
 * Edits datalogger calibration data held in DataService and writes it to a BLE tag over NFC. The
 * bound report date, calibration date, time, time-zone offset and two switches are copied into the
 * shared DataloggerEn12830 object. A new tag with the same title as the raw tag is built from that
 * object and serialised to JSON. The JSON is hex-encoded and passed to the platform's NFC writer.
 * SubscribeTo runs before the write starts, so that FAIL_TAG and WRITE_OK messages from App reach
 * their alerts.
 */
using System;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using DeviceManagerAdmin.Utils;
using ElaTagClassLibrary.ElaTags.Bluetooth;
using System.Threading.Tasks;
using MvvmHelpers.Commands;
using System.Windows.Input;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Nfc.Datalogger
{
    public class DataloggerNfcViewModel : ViewModelBase
    {
        private DateTime dateBinding;
        private DateTime actualDate;
        private TimeSpan actualTime;
        private bool stateCalibration;
        private bool stateCalibEn;
        private string gmtSelected;

        public DataloggerNfcViewModel()
        {
            // Defaults to a +01:00 offset and to the current date and time in all three pickers
            // until the user changes them.
            GmtSelected = "+01:00";
            ActualDate = DateTime.Now;
            ActualTime = DateTime.Now.TimeOfDay;
            DateBinding = DateTime.Now;
        }

        private async Task OnWriteDatalogger()
        {
            // These assignments change the shared DataloggerEn12830 object, so the values stay in
            // DataService after the page closes; dates use two-digit day, two-digit month and
            // four-digit year with no separators.
            DataService.getInstance().DataloggerEn12830.ReportDate = DateBinding.ToString("ddMMyyyy");
            DataService.getInstance().DataloggerEn12830.EtalResult = Converter.toInt(StateCalibration);
            DataService.getInstance().DataloggerEn12830.CalibDate = ActualDate.ToString("ddMMyyyy");
            // TimeSpan custom formats need the colons escaped; 9 h 5 min 3 s becomes "09:05:03".
            DataService.getInstance().DataloggerEn12830.CalibHour = ActualTime.ToString("hh\\:mm\\:ss");
            DataService.getInstance().DataloggerEn12830.CalibTZ = GmtSelected;
            ((Calibration)DataService.getInstance().DataloggerEn12830).CalibEN = Converter.toInt(StateCalibEn);

            // The Calibration casts just above and below require DataloggerEn12830 to be a
            // Calibration at run time; otherwise they throw InvalidCastException.
            var json = string.Empty;

            // The JSON is built from a freshly created instance of the raw tag's title rather than
            // from RawTag itself, and RawTag must be a TagBle for this cast.
            var createTag = TagBleFactory.getInstance().createInstance(((TagBle)DataService.getInstance().RawTag).title) as TagBle;

            if (createTag is TagBleBase200 datalogger200)
            {
                // A 200-type tag takes the shared object itself as its datalogger before the whole
                // tag is serialised.
                datalogger200.datalogger = DataService.getInstance().DataloggerEn12830;
                json = createTag.toJson();
            }
            else if (createTag is TagBleBase300 datalogger300)
            {
                // A 300-type tag gets two new objects, calibration and datalogger, whose fields
                // are copied one by one from the shared object.
                datalogger300.calibration = new Calibration()
                {
                    NbPolyVal = ((Calibration)DataService.getInstance().DataloggerEn12830).NbPolyVal,
                    CalibEN = ((Calibration)DataService.getInstance().DataloggerEn12830).CalibEN,
                    PolyCoef = ((Calibration)DataService.getInstance().DataloggerEn12830).PolyCoef,
                    PolyExpo = ((Calibration)DataService.getInstance().DataloggerEn12830).PolyExpo
                };
                datalogger300.datalogger = new DataLoggerV300()
                {
                    ReportDate = DataService.getInstance().DataloggerEn12830.ReportDate,
                    NbCalibVal = DataService.getInstance().DataloggerEn12830.NbCalibVal,
                    TargetVal = DataService.getInstance().DataloggerEn12830.TargetVal,
                    MeasVal = DataService.getInstance().DataloggerEn12830.MeasVal,
                    EtalResult = DataService.getInstance().DataloggerEn12830.EtalResult,
                    CalibDate = DataService.getInstance().DataloggerEn12830.CalibDate,
                    CalibHour = DataService.getInstance().DataloggerEn12830.CalibHour,
                    CalibTZ = DataService.getInstance().DataloggerEn12830.CalibTZ
                };
                json = datalogger300.toJson();
            }

            // Registered before the write starts, so a FAIL_TAG or WRITE_OK reply that arrives
            // during the write finds its handler.
            SubscribeTo();

            var tag = Converter.ToHex(json);

            DialogService.ShowAlert(TranslateExtension.GetLangRessource("DIALOG_APPROACH_TAG"),
                TranslateExtension.GetLangRessource("DIALOG_WARNING_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
            // Android writes through a WRITE_TAG message carrying the hex payload; any other
            // platform calls NfcService.WriteTagiOS directly.
            if (Device.RuntimePlatform.Equals("Android"))
            {
                MessagingCenter.Send(this, "WRITE_TAG", tag);
            }
            else
            {
                NfcService.WriteTagiOS(tag);
            }

        }
        /// <summary>
        /// Unsubscribing first stops repeated writes from stacking handlers that would each show an
        /// alert. Both subscriptions stay until WRITE_OK ends the write, so a failed write keeps
        /// them for the next tag.
        /// </summary>
        private void SubscribeTo()
        {
            MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current as App, "FAIL_TAG");
            MessagingCenter.Subscribe<App, string>(Xamarin.Forms.Application.Current as App, "FAIL_TAG", (sender, arg) =>
            {
                // Closes the open dialog, such as the approach-tag prompt, shows a read-error
                // alert, then queues a write-failed alert on the main thread.
                DialogService.Dispose();
                DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_ERROR_READ"),
                    TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_WRITE_NOK"),
                        TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));

                });
            });

            MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current as App, "WRITE_OK");
            MessagingCenter.Subscribe<App, string>(Xamarin.Forms.Application.Current as App, "WRITE_OK", (sender, arg) =>
            {
                MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current as App, "FAIL_TAG");
                MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current as App, "WRITE_OK");
                // The dialog is closed and the success alert shown on the main thread, after both
                // subscriptions have already been removed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    DialogService.Dispose();
                    DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_WRITE_OK"),
                        TranslateExtension.GetLangRessource("DIALOG_WARNING_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                });
            });
        }

        private async Task OnOpenConfigurationCoeff()
        {
            // Navigates to ConfigCoeffViewModel without passing any navigation data.
            await NavigationService.NavigateToAsync<ConfigCoeffViewModel>();
        }

        private async Task OnOpenConfigurationTarget()
        {
        }



        public string GmtSelected
        {
            get => gmtSelected;
            set => SetProperty(ref gmtSelected, value);
        }
        public DateTime DateBinding
        {
            get => dateBinding;
            set => SetProperty(ref dateBinding, value);
        }

        public DateTime ActualDate
        {
            get => actualDate;
            set => SetProperty(ref actualDate, value);
        }

        public TimeSpan ActualTime
        {
            get => actualTime;
            set => SetProperty(ref actualTime, value);
        }

        public bool StateCalibration
        {
            get => stateCalibration;
            set => SetProperty(ref stateCalibration, value);
        }
        public bool StateCalibEn
        {
            get => stateCalibEn;
            set => SetProperty(ref stateCalibEn, value);
        }

        /// <summary>
        /// Each read of these properties creates a new AsyncCommand wrapping the matching handler.
        /// </summary>
        public ICommand WriteDatalogger { get { return new AsyncCommand(OnWriteDatalogger); } }
        public ICommand OpenConfigurationCoeff { get { return new AsyncCommand(OnOpenConfigurationCoeff); } }
        public ICommand OpenConfigurationTarget { get { return new AsyncCommand(OnOpenConfigurationTarget); } }
    }
}
