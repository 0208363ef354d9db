/*
 * Backs a page that shows the advertised data of one Bluetooth tag and offers connect, datalogger,
 * chart and custom-frame actions for it. The constructor takes the tag held by the DataService
 * singleton, and populate maps the tag's type onto up to three labelled value slots and three
 * visibility flags. While the page is shown, the appearing command subscribes to the "NEW_TAG_BLE"
 * and "DISCONNECT_BLE" messages and starts the scanner. The disappearing command undoes both.
 * Matching broadcasts replace CurrentTag and run populate again, so the displayed values follow
 * the latest advertisement.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Service.Bluetooth;
using DeviceManagerAdmin.ViewModel.Base;
using Xamarin.Forms;
using MvvmHelpers.Commands;
using static DeviceManagerAdmin.MarkupExtension.TranslateExtension;
using DeviceManagerAdmin.ViewModel.Bluetooth.Chart;
using Plugin.BluetoothLE;
using DeviceManagerAdmin.ViewModel.Bluetooth.Connect;
using DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger;
using DeviceManagerAdmin.ViewModel.Bluetooth.CustomFrame;

namespace DeviceManagerAdmin.ViewModel.Bluetooth
{
    public class AdvertisingViewModel : ViewModelBase
    {
        /// <summary>
        /// Tag whose data is displayed; replaced by OnNewTagEvent when a broadcast carries the same
        /// name, and its Device is what the connect and datalogger commands connect to.
        /// </summary>
        private BluetoothTag CurrentTag;

        /// <summary>
        /// Created on first read of CardValue_Clicked and cached, so later reads return the same
        /// command instance.
        /// </summary>
        private Xamarin.Forms.Command cardValue_Clicked;

        //Attributes
        private string tagName;
        private string tagMac;
        private string sensorIcon;
        private string sensorType;
        private string sensorValue;
        private string sensorIcon1;
        private string sensorType1;
        private string sensorValue1;

        private string sensorType2;
        private string sensorValue2;
        /// <summary>
        /// Holds the localized label of the custom-frame option; OpenCustomFrameAdder compares it
        /// with the "add" text to decide what to do, so it doubles as the add/remove state.
        /// </summary>
        private string textOption400;

        /// <summary>
        /// populate sets these cumulatively: IsTripleSensor true only with IsDoubleSensor true, and
        /// IsDoubleSensor true only with IsSensor true.
        /// </summary>
        private bool isSensor;
        private bool isDoubleSensor;
        private bool isTripleSensor;

        private string rssiValue = string.Empty;

        public AdvertisingViewModel()
        {
            // The tag is read from the shared DataService, and populate runs at once, so the
            // bindings have values before the page's appearing command fires.
            CurrentTag = DataService.getInstance().BluetoothTag;

            populate();
        }


        private void OnNewTagEvent(App sender, BluetoothTag newTag)
        {

            // Broadcasts are matched by TagName, not by MAC; any other tag's advertisement is
            // ignored.
            if (newTag.TagName != CurrentTag.TagName)
            {
                return;
            }

            // The newer tag object is kept whole, so its Device and ListData are the ones used by
            // later commands and by populate.
            CurrentTag = newTag;

            populate();

        }

        private void OnTagDisconnect(App sender, string arg)
        {
            // The alert is not awaited, so the handler returns while the dialog is still open. The
            // unsubscribe right before the subscribe keeps this handler registered exactly once
            // for later disconnects.
            DialogService.ShowAlertAsync(GetLangRessource("STATE_TAG_DISCONNECTED"), GetLangRessource("STATE_WARNING"), GetLangRessource("DIALOG_LABEL_OK"));
            MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current, "DISCONNECT_BLE");
            MessagingCenter.Subscribe<App, string>(Xamarin.Forms.Application.Current, "DISCONNECT_BLE", OnTagDisconnect);
        }

        /// <summary>
        /// Copies name, RSSI and MAC, then fills the value slots from ListData by tag type. A type
        /// that matches no branch leaves the slots and flags as they were. The ID branch only hides
        /// the slots, so their old text stays set but invisible.
        /// </summary>
        private void populate()
        {
            TagName = CurrentTag.TagName;
            RssiValue = CurrentTag.TagRssi;
            TagMac = CurrentTag.TagMac;
            if (CurrentTag.TagType.Equals(eTagType.ID))
            {
                IsSensor = false;
                IsDoubleSensor = false;
                IsTripleSensor = false;

            }

            else if (CurrentTag.TagType.Equals(eTagType.T))
            {
                // Icon values are glyph codes in the icon font; they are passed to the view
                // unchanged.
                SensorIcon = "\uF2C7";
                SensorType = GetLangRessource("CF_TEMP");
                SensorValue = CurrentTag.ListData[eTagType.T];
                IsSensor = true;
                IsDoubleSensor = false;
                IsTripleSensor = false;
            }
            else if (CurrentTag.TagType.Equals(eTagType.RHT))
            {
                // Example: an RHT tag puts relative humidity in the first slot and temperature in
                // the second. IsDoubleSensor true shows both cards.
                SensorIcon = "\uF043";
                SensorType = GetLangRessource("FILTER_RH");

                SensorIcon1 = "\uF2C7";
                SensorType1 = GetLangRessource("CF_TEMP");

                SensorValue1 = CurrentTag.ListData[eTagType.T];
                SensorValue = CurrentTag.ListData[eTagType.RHT];
                IsSensor = true;
                IsDoubleSensor = true;
                IsTripleSensor = false;
            }
            else if (CurrentTag.TagType.Equals(eTagType.MAG))
            {
                // MAG, MOV and PIR share one layout, with a counter in the first slot and a state
                // in the second. Only the ListData keys differ.
                SensorIcon = "\uF2F2";
                SensorType = GetLangRessource("TITLE_COUNTER");

                SensorIcon1 = "\uF024";
                SensorType1 = GetLangRessource("TITLE_STATE");

                SensorValue = CurrentTag.ListData[eTagType.MAG_CPT];
                SensorValue1 = CurrentTag.ListData[eTagType.MAG_ST];
                IsSensor = true;
                IsDoubleSensor = true;
                IsTripleSensor = false;


            }
            else if (CurrentTag.TagType.Equals(eTagType.MOV))
            {
                SensorIcon = "\uF2F2";
                SensorType = GetLangRessource("TITLE_COUNTER");

                SensorIcon1 = "\uF024";
                SensorType1 = GetLangRessource("TITLE_STATE");

                SensorValue = CurrentTag.ListData[eTagType.MOV_CPT];
                SensorValue1 = CurrentTag.ListData[eTagType.MOV_ST];

                IsSensor = true;
                IsDoubleSensor = true;
                IsTripleSensor = false;
            }
            else if (CurrentTag.TagType.Equals(eTagType.ANG))
            {
                // Angle tags use all three slots for X, Y and Z. The third slot has no icon
                // property, only a type and a value.
                SensorIcon = "\uF568";
                SensorType = GetLangRessource("BLE_AXIS_X");

                SensorIcon1 = "\uF568";
                SensorType1 = GetLangRessource("BLE_AXIS_Y");

                SensorType2 = GetLangRessource("BLE_AXIS_Z");

                SensorValue = CurrentTag.ListData[eTagType.ANG_X];
                SensorValue1 = CurrentTag.ListData[eTagType.ANG_Y];
                SensorValue2 = CurrentTag.ListData[eTagType.ANG_Z];
                IsSensor = true;
                IsDoubleSensor = true;
                IsTripleSensor = true;
            }
            else if (CurrentTag.TagType.Equals(eTagType.ANALOG_IN))
            {
                // Analog input and proximity tags use the first slot alone, keyed by their own tag
                // type.
                SensorIcon = "\uF201";
                SensorType = GetLangRessource("FILTER_AI");
                SensorValue = CurrentTag.ListData[eTagType.ANALOG_IN];
                IsSensor = true;
                IsDoubleSensor = false;
                IsTripleSensor = false;

            }
            else if (CurrentTag.TagType.Equals(eTagType.PIR))
            {
                SensorIcon = "\uF2F2";
                SensorType = GetLangRessource("TITLE_COUNTER");

                SensorIcon1 = "\uF024";
                SensorType1 = GetLangRessource("TITLE_STATE");

                SensorValue = CurrentTag.ListData[eTagType.PIR_CNT];
                SensorValue1 = CurrentTag.ListData[eTagType.PIR_ST];
                IsSensor = true;
                IsDoubleSensor = true;
                IsTripleSensor = false;
            }
            else if (CurrentTag.TagType.Equals(eTagType.PROXIR))
            {
                SensorIcon = "\uF545";
                SensorType = GetLangRessource("TITLE_DISTANCE");

                SensorValue = CurrentTag.ListData[eTagType.PROXIR];
                IsSensor = true;
                IsDoubleSensor = false;
                IsTripleSensor = false;
            }


        }


        /// <summary>
        /// param is the card's command parameter. It is stored in DataService.CurrentType before
        /// navigating to the chart page. The navigation task is not awaited.
        /// </summary>
        private void OnCardValue_Clicked(string param)
        {
            DataService.getInstance().CurrentType = param;
            NavigationService.NavigateToAsync<ChartViewModel>();
        }

        async Task OnBluetooth_OnAppearing()
        {
            // The preference key is "_" plus the MAC of the DataService tag. An empty stored value
            // means no custom frame is saved, so the option offers "add"; otherwise it offers
            // "remove".
            if (PreferenceService.GetPreference("_" + DataService.getInstance().BluetoothTag.TagMac, string.Empty) == string.Empty)
            {
                TextOptions400 = GetLangRessource("OPT_ADD_CUSTOM");
            }
            else
            {
                TextOptions400 = GetLangRessource("OPT_REM_CUSTOM");
            }

            // When the tag has a device, the controller's Disconnect is called each time the page
            // appears.
            if (CurrentTag.Device != null)
            {
                BluetoothController.GetInstance().Disconnect();
            }

            // The subscriptions live only while the page is shown and are undone in
            // OnBluetooth_OnDisappearing. Subscribing twice without that would deliver each
            // broadcast twice.
            MessagingCenter.Subscribe<App, BluetoothTag>(Xamarin.Forms.Application.Current, "NEW_TAG_BLE", OnNewTagEvent);
            MessagingCenter.Subscribe<App, string>(Xamarin.Forms.Application.Current, "DISCONNECT_BLE", OnTagDisconnect);
            // Scanning starts with an empty argument. Updates reach this page only through the
            // NEW_TAG_BLE subscription made just above.
            BluetoothService.StartScanner("");
        }

        async Task OnBluetooth_OnDisappearing()
        {
            // Both subscriptions are removed before the scanner stops.
            MessagingCenter.Unsubscribe<App, BluetoothTag>(Xamarin.Forms.Application.Current, "NEW_TAG_BLE");
            MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current, "DISCONNECT_BLE");

            BluetoothService.StopScanner();
        }



        async Task OnConnect_Clicked()
        {
            // The progress dialog stays up across the awaited connect. Each branch hides it, the
            // failure branch only after calling Disconnect and before showing the alert.
            DialogService.ShowProgress(GetLangRessource("DIALOG_LOADING"));
            bool isConnected = await BluetoothController.GetInstance().Connect(CurrentTag.Device);
            if (isConnected)
            {
                DialogService.HideProgress();
                await NavigationService.NavigateToAsync<ConnectViewModel>();
            }
            else
            {
                BluetoothController.GetInstance().Disconnect();
                DialogService.HideProgress();
                await DialogService.ShowAlertAsync(GetLangRessource("DIALOG_FAIL_CONNECT"), GetLangRessource("DIALOG_WARNING_TITLE"), GetLangRessource("DIALOG_LABEL_OK"));
            }
        }

        async Task OnDatalogger_Clicked()
        {
            DialogService.ShowProgress(GetLangRessource("DIALOG_LOADING"));
            // The boolean returned by Connect is ignored here. Success is judged by
            // DataService.Status after the call, and the progress is hidden before that check.
            await BluetoothController.GetInstance().Connect(CurrentTag.Device);
            DialogService.HideProgress();
            if (DataService.getInstance().Status.Equals(ConnectionStatus.Connected))
            {
                // The stored password is cleared before the datalogger page opens.
                DataService.getInstance().Password = string.Empty;

                await NavigationService.NavigateToAsync<DataloggerViewModel>();
            }
            else
            {
                BluetoothController.GetInstance().Disconnect();
                await DialogService.ShowAlertAsync(GetLangRessource("DIALOG_FAIL_CONNECT"), GetLangRessource("DIALOG_WARNING_TITLE"), GetLangRessource("DIALOG_LABEL_OK"));

            }
        }

        async Task OpenCustomFrameAdder()
        {
            // The decision compares the label with the current localized "add" string. If
            // TextOptions400 is still null (the appearing command has not run), Equals throws.
            if (TextOptions400.Equals(GetLangRessource("OPT_ADD_CUSTOM")))
            {
                await NavigationService.NavigateToAsync<CustomFrameOptionsViewModel>(true);
            }
            else
            {
                // The removal uses CurrentTag's MAC and clears Custom on the DataService tag. The
                // label then flips back, so the next tap opens the adder instead of removing
                // again.
                PreferenceService.RemovePreference("_" + CurrentTag.TagMac);
                DataService.getInstance().BluetoothTag.Custom = false;
                DialogService.ShowToast(GetLangRessource("TAG_REM_PREF"), 2000);
                TextOptions400 = GetLangRessource("OPT_ADD_CUSTOM");
            }
        }

        // Propriétés

        public ICommand CardValue_Clicked
        {
            get
            {
                // The command is typed Command<string>, so the card's parameter reaches
                // OnCardValue_Clicked as a string.
                return cardValue_Clicked ?? (cardValue_Clicked = new Xamarin.Forms.Command<string>(param =>
                {
                    OnCardValue_Clicked(param);
                }));
            }
        }


        /// <summary>
        /// Each property below pairs a backing field with SetProperty and its own name as a string
        /// literal. Renaming a property therefore needs that string changed too, or the change
        /// notification names the wrong property.
        /// </summary>
        public string RssiValue
        {
            get
            {
                return rssiValue;
            }
            set
            {
                SetProperty(ref rssiValue, value, "RssiValue");
            }
        }


        public string TagName
        {
            get
            {
                return tagName;
            }
            set
            {
                SetProperty(ref tagName, value, "TagName");
            }
        }

        public string TagMac
        {
            get
            {
                return tagMac;
            }
            set
            {
                SetProperty(ref tagMac, value, "TagMac");
            }
        }

        public string SensorIcon
        {
            get { return sensorIcon; }

            set { SetProperty(ref sensorIcon, value, "SensorIcon"); }

        }

        public string SensorType
        {
            get { return sensorType; }

            set { SetProperty(ref sensorType, value, "SensorType"); }

        }

        public string SensorValue
        {
            get { return sensorValue; }


            set { SetProperty(ref sensorValue, value, "SensorValue"); }

        }

        public string SensorIcon1
        {
            get { return sensorIcon1; }


            set { SetProperty(ref sensorIcon1, value, "SensorIcon1"); }

        }

        public string SensorType1
        {
            get { return sensorType1; }

            set { SetProperty(ref sensorType1, value, "SensorType1"); }

        }

        public string SensorValue1
        {
            get { return sensorValue1; }

            set { SetProperty(ref sensorValue1, value, "SensorValue1"); }

        }

        /// <summary>
        /// The property's name differs from its backing field textOption400. The string passed to
        /// SetProperty must match the property, not the field.
        /// </summary>
        public string TextOptions400
        {
            get { return textOption400; }

            set { SetProperty(ref textOption400, value, "TextOptions400"); }
        }

        public string SensorType2
        {
            get { return sensorType2; }

            set { SetProperty(ref sensorType2, value, "SensorType2"); }

        }

        public string SensorValue2
        {

            get { return sensorValue2; }


            set { SetProperty(ref sensorValue2, value, "SensorValue2"); }

        }

        /// <summary>
        /// These flags drive how many value cards are visible. populate sets all three in every
        /// branch.
        /// </summary>
        public bool IsSensor
        {
            get
            {
                return isSensor;
            }

            set { SetProperty(ref isSensor, value, "IsSensor"); }
        }

        public bool IsDoubleSensor
        {
            get
            {
                return isDoubleSensor;
            }

            set { SetProperty(ref isDoubleSensor, value, "IsDoubleSensor"); }
        }

        public bool IsTripleSensor
        {
            get
            {
                return isTripleSensor;
            }

            set { SetProperty(ref isTripleSensor, value, "IsTripleSensor"); }
        }

        /// <summary>
        /// Each read of these properties creates a new AsyncCommand that wraps the matching method.
        /// Unlike CardValue_Clicked, nothing is cached.
        /// </summary>
        public ICommand Bluetooth_OnAppearing => new AsyncCommand(OnBluetooth_OnAppearing);

        public ICommand Bluetooth_OnDisappearing => new AsyncCommand(OnBluetooth_OnDisappearing);

        public ICommand Connect_Clicked => new AsyncCommand(OnConnect_Clicked);

        public ICommand Datalogger_Clicked => new AsyncCommand(OnDatalogger_Clicked);

        public ICommand AddCustomFrame_Clicked => new AsyncCommand(OpenCustomFrameAdder);
    }
}
