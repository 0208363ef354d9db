/*
 * Shows the calibration report read from a datalogger tag. On appearing, it subscribes to
 * disconnect and data messages, hides the three result rows, replaces the shared CalibrationReport
 * with an empty dictionary and sends the read-report command. Each GET_DATA answer is parsed while
 * that command is still the last one sent. Once the report holds an "infos" entry plus one entry
 * per target, the bound Target and Measure pairs and the Value1 to Value3 flags are filled for
 * one, two or three targets. On disappearing, both subscriptions are removed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class CalibrationResulViewModel : ViewModelBase
    {
        /// <summary>
        /// dateBinding and nbValuesBinding come from the report's "infos" entry. The count is kept
        /// as text and parsed when the report is checked for completeness.
        /// </summary>
        private string dateBinding;
        private string nbValuesBinding;
        private string measure1;
        private string measure2;
        private string measure3;
        private string target1;
        private string target2;
        private string target3;
        /// <summary>
        /// value1 to value3 tell the view which of the three target rows to show.
        /// </summary>
        private bool value1;
        private bool value2;
        private bool value3;

        #region Bluetooth

        /// <summary>
        /// Runs each time the calibration page appears. It subscribes to tag messages, resets the
        /// screen and asks the tag for its report. Both subscriptions must be undone on disappearing,
        /// or the handlers keep running for a hidden page.
        /// </summary>
        private async Task OnCalibration_OnAppearing()
        {
            MessagingCenter.Subscribe<App, string> (App.Current, "DISCONNECT_BLE", OnTagDisconnect);
            MessagingCenter.Subscribe<App, string> (App.Current, "GET_DATA", OnGetData);
            Value1 = false;
            Value2 = false;
            Value3 = false;
            // A fresh dictionary is used for each visit, so entries from an earlier read do not
            // count toward the completeness check in OnGetData.
            DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport =
                new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
            // The request is READ_REPORT_VAL followed by the stored password, sent once the screen
            // and report are reset. OnGetData only handles answers while LastCommandSend still
            // contains READ_REPORT_VAL.
            BluetoothService.SendCommand(ElaCommands.READ_REPORT_VAL + DataService.getInstance().Password);
        }

        /// <summary>
        /// Removes both subscriptions keyed on App.Current. Without this, the callbacks stay
        /// registered after the page is hidden.
        /// </summary>
        private async Task OnCalibration_OnDisappearing()
        {
            MessagingCenter.Unsubscribe<App, string> (App.Current, "DISCONNECT_BLE");
            MessagingCenter.Unsubscribe<App, string> (App.Current, "GET_DATA");
        }
        
        /// <summary>
        /// Only warns the user; the subscriptions and the report are left as they are.
        /// </summary>
        private async void OnTagDisconnect(App sender,string arg)
        {
            await DialogService.ShowAlertAsync(
                "STATE_TAG_DISCONNECTED".GetLangRessource(),
                "STATE_WARNING".GetLangRessource(),
                "DIALOG_LABEL_OK".GetLangRessource());
        }
        
        /// <summary>
        /// Runs once for each answer. Answers to other commands are skipped by checking
        /// LastCommandSend, and the shared CalibrationReport is read after each parse.
        /// </summary>
        private async void OnGetData(App sender,string arg)
        {
            if(DataService.getInstance().LastCommandSend.Contains(ElaCommands.READ_REPORT_VAL))
            {
                FactoriesBle.FactoryAnswer.getInstance().parseTagAnswer(arg);
                if(DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport.ContainsKey("infos"))
                {
                    // If "infos" holds several pairs, the last one enumerated wins.
                    foreach (var item in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["infos"])
                    {
                        DateBinding = item.Key;
                        NbValuesBinding = item.Value;
                    }
                }

                // NbValuesBinding is not reset on appearing, so it may hold a count from an
                // earlier visit until a new "infos" entry arrives. int.Parse throws if the text is
                // not a whole number.
                if(NbValuesBinding != null)
                {
                    // The report counts as complete when it holds the target count plus one entry.
                    // Example: count "2" expects 3 entries, "infos", "TargetVal1:" and
                    // "TargetVal2:". With only two entries so far nothing is shown, and the next
                    // answer tries again.
                    if(DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport.Count.Equals(int.Parse(NbValuesBinding) + 1))
                    {
                        // The body does not use the loop item, so every pass writes the same
                        // values. The inner count tests select the one-, two- or three-target
                        // case, and a count above 3 fills nothing.
                        foreach (var item in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport)
                        {
                            if(NbValuesBinding.Equals("1") && DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport.Count == 2)
                            {
                                Value1 = true;
                                Value2 = false;
                                Value3 = false;
                                // Each target entry maps the target text to the measured text, and
                                // the last pair enumerated is the one shown.
                                foreach (var objects in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["TargetVal1:"])
                                {
                                    Measure1 = objects.Value;
                                    Target1 = objects.Key;
                                }
                            }
                            else if(NbValuesBinding.Equals("2") && DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport.Count == 3)
                            {
                                Value1 = true;
                                Value2 = true;
                                Value3 = false;
                                foreach (var objects in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["TargetVal2:"])
                                {
                                    Measure2 = objects.Value;
                                    Target2 = objects.Key;
                                }
                                foreach (var objects in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["TargetVal1:"])
                                {
                                    Measure1 = objects.Value;
                                    Target1 = objects.Key;
                                }
                            }
                            else if(NbValuesBinding.Equals("3") && DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport.Count == 4)
                            {
                                Value1 = true;
                                Value2 = true;
                                Value3 = true;
                                foreach (var objects in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["TargetVal1:"])
                                {
                                    Measure1 = objects.Value;
                                    Target1 = objects.Key;
                                }
                                foreach (var objects in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["TargetVal2:"])
                                {
                                    Measure2 = objects.Value;
                                    Target2 = objects.Key;
                                }
                                foreach (var objects in DataService.getInstance().BluetoothTag.DataloggerEn12830.CalibrationReport["TargetVal3:"])
                                {
                                    Measure3 = objects.Value;
                                    Target3 = objects.Key;
                                }
                            }
                        } 
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A new AsyncCommand is built on every read of these two properties.
        /// </summary>
        public ICommand Calibration_OnAppearing => new AsyncCommand(OnCalibration_OnAppearing);
        public ICommand Calibration_OnDisappearing => new AsyncCommand(OnCalibration_OnDisappearing);
        public string DateBinding { get => dateBinding; set => SetProperty(ref dateBinding, value); }
        public string NbValuesBinding { get => nbValuesBinding; set => SetProperty(ref nbValuesBinding, value); }
        public string Measure1 { get => measure1; set => SetProperty(ref measure1, value); }
        public string Measure2 { get => measure2; set => SetProperty(ref measure2, value); }
        public string Measure3 { get => measure3; set => SetProperty(ref measure3, value); }
        public string Target1 { get => target1; set => SetProperty(ref target1, value); }
        public string Target2 { get => target2; set => SetProperty(ref target2, value); }
        public string Target3 { get => target3; set => SetProperty(ref target3, value); }
        public bool Value1 { get => value1; set => SetProperty(ref value1, value); }
        public bool Value2 { get => value2; set => SetProperty(ref value2, value); }
        public bool Value3 { get => value3; set => SetProperty(ref value3, value); }
    }
}
