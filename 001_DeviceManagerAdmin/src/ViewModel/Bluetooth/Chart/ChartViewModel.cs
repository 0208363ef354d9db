/*
 * Plots live readings of one Bluetooth tag as a line chart and as a time-stamped table. The
 * constructor reads the selected tag and the selected measurement name from the shared
 * DataService, picks the matching ListData entry, and draws the first point. When the page
 * appears, the view model subscribes to "NEW_TAG_BLE" messages and starts the scanner. Each
 * message for the same tag name repeats the selection in OnNewTagEvent and appends a point through
 * populatePage. Disappearing unsubscribes and stops the scanner, so the two commands work as a
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.ViewModel.Base;
using Microcharts;
using MvvmHelpers.Commands;
using SkiaSharp;
using Xamarin.Forms;
using static DeviceManagerAdmin.MarkupExtension.TranslateExtension;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.Chart
{
    public class ChartViewModel : ViewModelBase
    {
        public ChartViewModel()
        {
            // The tag is read once here, but CurrentType is read again on every message in
            // OnNewTagEvent, so a later change to it switches which value is plotted without
            // changing the title.
            CurrentTag = DataService.getInstance().BluetoothTag;
            // Only "Rssi" is compared with a fixed string; every other case uses localized text
            // from GetLangRessource, so CurrentType must hold that text in the current language.
            // If nothing matches, no field is set and the first point is plotted as 0 with a null
            // ValueChart.
            if (DataService.getInstance().CurrentType.Equals("Rssi"))
            {
                PageName = "Rssi (" + CurrentTag.TagName + ")";

                // The RSSI string is parsed as an integer and negated, so "-70" becomes 70; a
                // non-integer string throws FormatException.
                DataToShow = -int.Parse(CurrentTag.TagRssi);
                CurrentData = CurrentTag.TagRssi;
                DataType = "Rssi";
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("CF_TEMP")))
            {
                PageName = GetLangRessource("CF_TEMP") + " (" + CurrentTag.TagName + ")";
                // Direct indexing throws KeyNotFoundException if the tag has no T entry; the same
                // holds for every case below that indexes without ContainsKey.
                DataToShow = CurrentTag.ListData[eTagType.T].getFormatedFloat('°');
                CurrentData = CurrentTag.ListData[eTagType.T];
                DataType = GetLangRessource("CF_TEMP");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("FILTER_RH")))
            {
                PageName = GetLangRessource("FILTER_RH") + " (" + CurrentTag.TagName + ")";
                DataToShow = CurrentTag.ListData[eTagType.RHT].getFormatedFloat('%');
                CurrentData = CurrentTag.ListData[eTagType.RHT];
                DataType = GetLangRessource("FILTER_RH");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("TITLE_COUNTER")))
            {
                PageName = GetLangRessource("TITLE_COUNTER") + " (" + CurrentTag.TagName + ")";
                // The counter comes from the first key present, checked in the order MAG_CPT,
                // MOV_CPT, PIR_CNT. If none is present, DataToShow and CurrentData keep their
                // earlier values, which are 0 and null here in the constructor.
                if (CurrentTag.ListData.ContainsKey(eTagType.MAG_CPT))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MAG_CPT].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MAG_CPT];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.MOV_CPT))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MOV_CPT].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MOV_CPT];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.PIR_CNT))
                {
                    DataToShow = CurrentTag.ListData[eTagType.PIR_CNT].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.PIR_CNT];
                }
                DataType = GetLangRessource("TITLE_COUNTER");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("TITLE_STATE")))
            {
                PageName = GetLangRessource("TITLE_STATE") + " (" + CurrentTag.TagName + ")";
                // The same first-present rule applies to state keys: MAG_ST, then MOV_ST, then
                // PIR_ST.
                if (CurrentTag.ListData.ContainsKey(eTagType.MAG_ST))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MAG_ST].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MAG_ST];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.MOV_ST))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MOV_ST].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MOV_ST];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.PIR_ST))
                {
                    DataToShow = CurrentTag.ListData[eTagType.PIR_ST].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.PIR_ST];
                }
                DataType = GetLangRessource("TITLE_STATE");
            }
            
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("BLE_AXIS_X")))
            {
                PageName = GetLangRessource("BLE_AXIS_X") + " (" + CurrentTag.TagName + ")";
                DataToShow = CurrentTag.ListData[eTagType.ANG_X].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANG_X];
                DataType = GetLangRessource("BLE_AXIS_X");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("BLE_AXIS_Y")))
            {
                PageName = GetLangRessource("BLE_AXIS_Y") + " (" + CurrentTag.TagName + ")";
                DataToShow = CurrentTag.ListData[eTagType.ANG_Y].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANG_Y];
                DataType = GetLangRessource("BLE_AXIS_Y");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("BLE_AXIS_Z")))
            {
                PageName = GetLangRessource("BLE_AXIS_Z") + " (" + CurrentTag.TagName + ")";
                DataToShow = CurrentTag.ListData[eTagType.ANG_Z].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANG_Z];
                DataType = GetLangRessource("BLE_AXIS_Z");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("FILTER_AI")))
            {
                PageName = GetLangRessource("FILTER_AI") + " (" + CurrentTag.TagName + ")";
                DataToShow = CurrentTag.ListData[eTagType.ANALOG_IN].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANALOG_IN];
                DataType = GetLangRessource("FILTER_AI");
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("TITLE_DISTANCE")))
            {
                PageName = GetLangRessource("TITLE_DISTANCE") + " (" + CurrentTag.TagName + ")";
                DataToShow = CurrentTag.ListData[eTagType.PROXIR].getFormatedFloat(' ');
                CurrentData = CurrentTag.ListData[eTagType.PROXIR];
                DataType = GetLangRessource("TITLE_DISTANCE");
            }
            
            // Entries and tableItems use field initializers, which C# runs before the constructor
            // body, so populatePage can already add to them here.
            populatePage();
        }


        /// <summary>
        /// CurrentTag holds the latest snapshot of the followed tag, and incoming messages are
        /// matched against its TagName.
        /// </summary>
        private BluetoothTag CurrentTag;
        /// <summary>
        /// DataToShow is the number plotted and CurrentData the raw string shown through
        /// ValueChart; both are rewritten by the selection in the constructor and in OnNewTagEvent.
        /// </summary>
        private float DataToShow;
        private string CurrentData;

        /// <summary>
        /// Points of the current chart run; populatePage replaces this list with an empty one once
        /// it holds 50.
        /// </summary>
        private List<ChartEntry> Entries = new List<ChartEntry>();

        /// <summary>
        /// Messages from other tags are ignored by name. The branches below repeat the
        /// constructor's selection but leave PageName and DataType unchanged, so a new measurement
        /// type has to be added in both places.
        /// </summary>
        void OnNewTagEvent(App sender, BluetoothTag newTag)
        {
            if (newTag.TagName != CurrentTag.TagName)
                return;
            // The whole snapshot is replaced, so both ListData and the TagRssi shown in the table
            // come from the newest message.
            CurrentTag = newTag;
            if (DataService.getInstance().CurrentType.Equals("Rssi"))
            {
                DataToShow = -int.Parse(CurrentTag.TagRssi);
                CurrentData = CurrentTag.TagRssi;
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("CF_TEMP")))
            {
                DataToShow = CurrentTag.ListData[eTagType.T].getFormatedFloat('°');
                CurrentData = CurrentTag.ListData[eTagType.T];
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("FILTER_RH")))
            {
                DataToShow = CurrentTag.ListData[eTagType.RHT].getFormatedFloat('%');
                CurrentData = CurrentTag.ListData[eTagType.RHT];
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("TITLE_COUNTER")))
            {
                if (CurrentTag.ListData.ContainsKey(eTagType.MAG_CPT))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MAG_CPT].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MAG_CPT];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.MOV_CPT))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MOV_CPT].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MOV_CPT];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.PIR_CNT))
                {
                    DataToShow = CurrentTag.ListData[eTagType.PIR_CNT].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.PIR_CNT];
                }
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("TITLE_STATE")))
            {
                if (CurrentTag.ListData.ContainsKey(eTagType.MAG_ST))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MAG_ST].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MAG_ST];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.MOV_ST))
                {
                    DataToShow = CurrentTag.ListData[eTagType.MOV_ST].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.MOV_ST];
                }
                else if (CurrentTag.ListData.ContainsKey(eTagType.PIR_ST))
                {
                    DataToShow = CurrentTag.ListData[eTagType.PIR_ST].getFormatedFloat(' ');
                    CurrentData = CurrentTag.ListData[eTagType.PIR_ST];
                }
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("BLE_AXIS_X")))
            {
                DataToShow = CurrentTag.ListData[eTagType.ANG_X].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANG_X];
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("BLE_AXIS_Y")))
            {
                DataToShow = CurrentTag.ListData[eTagType.ANG_Y].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANG_Y];
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("BLE_AXIS_Z")))
            {
                DataToShow = CurrentTag.ListData[eTagType.ANG_Z].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANG_Z];
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("FILTER_AI")))
            {
                DataToShow = CurrentTag.ListData[eTagType.ANALOG_IN].getFormatedFloat('m');
                CurrentData = CurrentTag.ListData[eTagType.ANALOG_IN];
            }
            else if (DataService.getInstance().CurrentType.Equals(GetLangRessource("TITLE_DISTANCE")))
            {
                DataToShow = CurrentTag.ListData[eTagType.PROXIR].getFormatedFloat(' ');
                CurrentData = CurrentTag.ListData[eTagType.PROXIR];
            }
            populatePage();
        }

        private Microcharts.Chart chartItem;
        private string pageName;
        private string valueChart;
        private string dataType;
        private ObservableCollection<ItemGrid> tableItems = new ObservableCollection<ItemGrid>();

        void populatePage()
        {
            ValueChart = CurrentData;
            // This caps the chart at 50 points by starting over instead of scrolling: with 50
            // stored, the next call replaces the list and the chart shows a single point.
            if (Entries.Count >= 50)
            {
                Entries = new List<ChartEntry>();
            }
            // The label and the table's Date use local time to the second, so two readings within
            // one second share a label.
            Entries.Add(new ChartEntry(DataToShow)
            {
                Label = DateTime.Now.ToString("HH:mm:ss"),
                ValueLabel = DataToShow.ToString(),
                Color = SKColor.Parse("#006fe0")
            });
            // A new LineChart is built on every call, so ChartItem always receives a different
            // object and SetProperty raises PropertyChanged.
            ChartItem = new LineChart() {Entries = Entries, BackgroundColor = SKColors.Transparent, LineMode = LineMode.Straight, PointMode = PointMode.Circle, PointSize = 10, LineSize = 1};
            // The table has no 50-row cap and grows by one row per reading. It always shows
            // TagRssi next to the value, whatever measurement is plotted.
            TableItems.Add(new ItemGrid { 
                Date = DateTime.Now.ToString("HH:mm:ss"),
                Rssi = CurrentTag.TagRssi,
                Value = DataToShow.ToString()
            });
        }

        /// <summary>
        /// Subscribing before starting the scanner means messages sent as soon as scanning begins
        /// already reach OnNewTagEvent. The cast throws InvalidCastException if Application.Current
        /// is not App. Neither handler awaits anything, so each returned task is already complete.
        /// </summary>
        private async Task OnBluetooth_OnAppearing()
        {
            MessagingCenter.Subscribe<App, BluetoothTag>((App) Application.Current, "NEW_TAG_BLE", OnNewTagEvent);
            BluetoothService.StartScanner("");
        }
        
        /// <summary>
        /// Both Subscribe and Unsubscribe pass Application.Current as the subscriber, so removal is
        /// matched on that object, the App/BluetoothTag types and the message name.
        /// </summary>
        private async Task OnBluetooth_OnDisappearing()
        {
            MessagingCenter.Unsubscribe<App, BluetoothTag>((App) Application.Current, "NEW_TAG_BLE");
            BluetoothService.StopScanner();
        }

        /// <summary>
        /// These are expression-bodied, so each read creates a new AsyncCommand around the same
        /// handler.
        /// </summary>
        public ICommand Bluetooth_OnAppearing  => new AsyncCommand(OnBluetooth_OnAppearing);
        public ICommand Bluetooth_OnDisappearing => new AsyncCommand(OnBluetooth_OnDisappearing);

        public Microcharts.Chart ChartItem
        {
            get => chartItem;
            set => SetProperty(ref chartItem, value);
        }

        public string PageName
        {
            get => pageName;
            set => SetProperty(ref pageName, value);
        }

        public string DataType
        {
            get => dataType;
            set => SetProperty(ref dataType, value);
        }

        /// <summary>
        /// Shows the raw string of the latest reading, not the parsed DataToShow.
        /// </summary>
        public string ValueChart
        {
            get => valueChart;
            set => SetProperty(ref valueChart, value);
        }
        
        public ObservableCollection<ItemGrid> TableItems
        {
            get => tableItems;
            set => SetProperty(ref tableItems, value);
        }
    }
}
