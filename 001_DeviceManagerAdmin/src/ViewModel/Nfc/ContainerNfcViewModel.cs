/*
 * Shows and edits the configuration of the tag last read over NFC, then writes it back.
 * InitializeAsync reads DataService.RawTag, fills the summary card and turns each configuration
 * section into a list of editable rows with toRows. The menu's actions either open other pages or
 * call writeConfiguration, which copies the rows back with toSection, serializes the whole tag to
 * JSON, converts it to hex and passes it to sendToTag. sendToTag keeps WRITE_OK and FAIL_TAG
 * handlers under the static Writer until the write ends; ConfigSecurityViewModel sends its write
 * through it too. Leaving for the NFC page cancels a write still pending.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.AppConfiguration;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.ViewModel.Base;
using DeviceManagerAdmin.ViewModel.Nfc.Custom;
using DeviceManagerAdmin.ViewModel.Nfc.CustomFrame;
using DeviceManagerAdmin.ViewModel.Nfc.Datalogger;
using DeviceManagerAdmin.ViewModel.Nfc.Helper;
using DeviceManagerAdmin.ViewModel.Nfc.Raw;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using ElaTagClassLibrary.ElaTags.Quuppa.Configuration;
using ElaTagClassLibrary.ElaTags.Wirepas.Configuration;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Nfc
{
    /// <summary>
    /// Configuration of the tag read (DataService.RawTag): the summary card, one section of rows per
    /// configuration the tag holds (LoRa: TagLora.properties), and the menu's actions. The
    /// navigation parameter is the tag's pages as hex, for the raw view.
    /// </summary>
    public class ContainerNfcViewModel : ViewModelBase
    {
        /// <summary>
        /// Subscriber of the write results, held by one write at a time.
        /// </summary>
        private static readonly object Writer = new object();

        /// <summary>
        /// Kept only for the raw view; null when the navigation parameter is not a string.
        /// </summary>
        private string rawHex;
        private string name;
        private string techno;
        private string version;
        private bool visible400;
        private bool visibleEn12830;
        private bool isWleConfig;
        private bool isQpeConfig;
        private bool isLoraConfig;
        private bool isElaConfig;
        private bool isNetworkConfig;
        private bool isBleConfig;
        private bool isBeaconConfig;
        private bool isEddystoneConfig;
        private bool isSensorConfig;
        private ObservableCollection<NfcTagUi> itemsConfigWirepas;
        private ObservableCollection<NfcTagUi> itemsConfigQpe;
        private ObservableCollection<NfcTagUi> itemsConfigLora;
        private ObservableCollection<NfcTagUi> itemsConfigEla;
        private ObservableCollection<NfcTagUi> itemsConfigNetwork;
        private ObservableCollection<NfcTagUi> itemsConfigBle;
        private ObservableCollection<NfcTagUi> itemsConfigBeacon;
        private ObservableCollection<NfcTagUi> itemsConfigEddystone;
        private ObservableCollection<NfcTagUi> itemsConfigSensor;

        /// <summary>
        /// Cast on every access, so it follows DataService after a new read; it throws if RawTag is
        /// not a TagBase.
        /// </summary>
        private static TagBase Tag => (TagBase)DataService.getInstance().RawTag;

        public override Task InitializeAsync(object navigationData)
        {
            rawHex = navigationData as string;
            TagBase tag = Tag;
            Name = tag.name;
            Version = tag.version;
            // Tested in this order: Wirepas, then Quuppa, then LoRa; any other tag is labelled
            // Bluetooth.
            Techno = TranslateExtension.GetLangRessource(tag is TagWle ? "BRAND_WIREPAS" : tag is TagQp ? "BRAND_QUUPPA" : tag is TagLora ? "BRAND_LORA" : "BRAND_BLUETOOTH");
            Visible400 = Configuration.NFC_MENU_400.Contains(tag.version);
            // The 400 menu depends only on the firmware version being listed; EN12830 also needs a
            // BLE 200 or 300 tag.
            VisibleEn12830 = (tag is TagBleBase200 || tag is TagBleBase300) && Configuration.ALLOWED_EN12830_FIRM.Contains(tag.version);

            // A missing section gives an empty list, never null, so every list can be bound as is;
            // the Is flags below tell which sections the tag holds.
            ItemsConfigWirepas = toRows(tag.wirepas);
            ItemsConfigQpe = toRows(tag.quuppa);
            // Only a LoRa tag has properties; for any other tag the cast gives null and the LoRa
            // list is empty.
            ItemsConfigLora = toRows((tag as TagLora)?.properties);
            ItemsConfigEla = toRows(tag.ela);
            ItemsConfigNetwork = toRows(tag.network);
            ItemsConfigBle = toRows(tag.ble);
            ItemsConfigBeacon = toRows(tag.ibeacon);
            ItemsConfigEddystone = toRows(tag.eddystone);
            ItemsConfigSensor = toRows(tag.sensor);
            IsWleConfig = tag.wirepas != null;
            IsQpeConfig = tag.quuppa != null;
            IsLoraConfig = (tag as TagLora)?.properties != null;
            IsElaConfig = tag.ela != null;
            IsNetworkConfig = tag.network != null;
            IsBleConfig = tag.ble != null;
            IsBeaconConfig = tag.ibeacon != null;
            IsEddystoneConfig = tag.eddystone != null;
            IsSensorConfig = tag.sensor != null;
            return base.InitializeAsync(navigationData);
        }

        /// <summary>
        /// One row per parameter, in the tag's order, named by its key: a read-only one is a text,
        /// an array a custom button showing its value, one with items a picker on the item equal to
        /// its value, a boolean a switch, any other an entry. An absent section gives no rows.
        /// </summary>
        public static ObservableCollection<NfcTagUi> toRows(ConfigSection section)
        {
            var rows = new ObservableCollection<NfcTagUi>();
            // A null section is enumerated as a new, empty one, so it adds no rows.
            foreach (var parameter in section ?? new ConfigSection())
            {
                ConfigParameter p = parameter.Value;
                // Invariant culture, so 21.5 shows as "21.5" on any device and toSection parses it
                // back the same way.
                string text = Convert.ToString(p.value, CultureInfo.InvariantCulture) ?? string.Empty;
                var row = new NfcTagUi { ConfigName = parameter.Key };
                // The first matching case wins: a read-only parameter is shown as text even if it
                // is an array, has items or is a boolean. Each row sets the fields of one kind
                // only, which toSection uses to tell the kinds apart.
                if (p.readOnly)
                {
                    row.Text_Value = text;
                }
                else if (p.type == "array")
                {
                    row.Custom_Value = text;
                }
                else if (p.items != null)
                {
                    row.Picker_Items = p.items;
                    // Compares texts, so an item 3 matches a value 3 whatever their number types;
                    // if no item matches, the picker starts with nothing selected.
                    row.Picker_Value = p.items.FirstOrDefault(i => Convert.ToString(i, CultureInfo.InvariantCulture) == text);
                }
                else if (p.type == "boolean" || p.value is bool)
                {
                    // Also takes a boolean type whose value is held as another type
                    // Convert.ToBoolean accepts, such as the text "true"; a null value gives
                    // false.
                    row.Switch_Value = Convert.ToBoolean(p.value);
                }
                else
                {
                    // Example: an integer parameter 5 with no items gives an entry showing "5".
                    row.Edit_Value = text;
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Puts the edited rows back into their parameters: an entry as an integer, a number or a
        /// text as the parameter's type (else its value) says, a picker's item, a switch's state.
        /// Texts and custom rows leave theirs as they are (LoraSensorViewModel sets the sensors).
        /// Throws FormatException for an entry that is no number of its type.
        /// </summary>
        public static void toSection(IEnumerable<NfcTagUi> rows, ConfigSection section)
        {
            foreach (NfcTagUi row in rows)
            {
                // Rows come from toRows of this same section, so each name is one of its keys.
                ConfigParameter p = section[row.ConfigName];
                // toRows gives text and custom rows a non-null string, so they are skipped here
                // and their parameters keep their values.
                if (row.Custom_Value != null || row.Text_Value != null)
                {
                    continue;
                }
                if (row.Picker_Items != null)
                {
                    p.value = row.Picker_Value;
                }
                else if (row.Edit_Value == null)
                {
                    p.value = row.Switch_Value;
                }
                else if (p.type == "integer" || (p.type == null && p.value is long))
                {
                    p.value = long.Parse(row.Edit_Value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                }
                else if (p.type == "number" || (p.type == null && p.value is double))
                {
                    // "21.5" gives 21.5; "21,5" throws, as the invariant culture with
                    // NumberStyles.Float takes only a decimal point.
                    p.value = double.Parse(row.Edit_Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                else
                {
                    // Any other type, such as "string", keeps the text exactly as typed, spaces
                    // included.
                    p.value = row.Edit_Value;
                }
            }
        }

        private async Task OnAction_Clicked(string action)
        {
            // action is the menu's shown text, so each case compares it with the translated label.
            if (action == lang("NFC_MENU_ACTION_RAW"))
            {
                await NavigationService.NavigateToAsync<RawViewModel>(rawHex);
            }
            else if (action == lang("NFC_MENU_ACTION_WRITE"))
            {
                // null keeps the tag's power state; the power off and on actions write false and
                // true.
                await writeConfiguration(null);
            }
            else if (action == lang("MENU_NFC_ACTION_POWEROFF"))
            {
                await writeConfiguration(false);
            }
            else if (action == lang("MENU_NFC_ACTION_POWERON"))
            {
                await writeConfiguration(true);
            }
            else if (action == lang("NFC_MENU_ACTION_CF"))
            {
                await NavigationService.NavigateToAsync<CustomFrameMainViewModel>();
            }
            else if (action == lang("NFC_MENU_ACTION_SECURITY"))
            {
                await NavigationService.NavigateToAsync<ConfigSecurityViewModel>(this);
            }
            else if (action == lang("NFC_MENU_ACTION_DATALOGGER"))
            {
                await NavigationService.NavigateToAsync<DataloggerNfcViewModel>();
            }
            else if (action == lang("NFC_MENU_ACTION_CLEAR")
                && await DialogService.ShowConfirmAsync(lang("DIALOG_CONFIRM"), lang("DIALOG_WARNING_TITLE"), lang("DIALOG_LABEL_OK"), lang("DIALOG_CANCEL")))
            {
                // Reached only when the user confirms; because of the &&, the dialog appears only
                // for the clear action, and cancelling does nothing. A clear carries no payload.
                sendToTag(this, MessengerKeys.CLEAR_TAG, string.Empty, "DIALOG_OK_ERASE");
            }
        }

        /// <summary>
        /// Writes the tag with the edited rows, and with the power state given (null keeps the
        /// tag's).
        /// </summary>
        private async Task writeConfiguration(bool? power)
        {
            TagBase tag = Tag;
            try
            {
                // Pairs each section with the rows that InitializeAsync built from it.
                foreach (var (section, rows) in new (ConfigSection, ObservableCollection<NfcTagUi>)[] { (tag.wirepas, ItemsConfigWirepas), (tag.quuppa, ItemsConfigQpe), ((tag as TagLora)?.properties, ItemsConfigLora),
                    (tag.ela, ItemsConfigEla), (tag.network, ItemsConfigNetwork), (tag.ble, ItemsConfigBle), (tag.ibeacon, ItemsConfigBeacon),
                    (tag.eddystone, ItemsConfigEddystone), (tag.sensor, ItemsConfigSensor) })
                {
                    // A missing section has no rows and nothing to write back.
                    if (section != null)
                    {
                        toSection(rows, section);
                    }
                }
            }
            catch (FormatException)
            {
                // Sections copied before the bad entry keep their new values in the tag object,
                // but nothing is sent until a write succeeds in parsing every row.
                await DialogService.ShowAlertAsync(lang("DIALOG_INCORRECT_PARAM"), lang("DIALOG_ERROR_TITLE"), lang("DIALOG_LABEL_OK"));
                return;
            }
            // Set only when given, so the plain write sends the power state the tag already holds.
            if (power != null)
            {
                tag.power = power;
            }
            // The whole tag, every section included, is serialized to JSON and sent as hex.
            sendToTag(this, MessengerKeys.WRITE_TAG, Converter.ToHex(tag.toJson()), "DIALOG_WRITE_OK");
        }

        /// <summary>
        /// Hands hex to the NFC writer: key (WRITE_TAG, or CLEAR_TAG with an empty hex) from sender
        /// on Android, the iOS service elsewhere. The approach alert stays open until WRITE_OK, which
        /// shows okKey's text, or FAIL_TAG: the writer then keeps the payload for the next tag
        /// presented, unless the user cancels (CANCEL_WRITE returns it to reading).
        /// </summary>
        internal void sendToTag<TSender>(TSender sender, string key, string hex, string okKey) where TSender : class
        {
            // Unsubscribing first makes a new write replace the handlers of one still pending
            // instead of adding a second set. Writer is static, so every instance, and
            // ConfigSecurityViewModel through it, shares the same handlers.
            MessagingCenter.Unsubscribe<App, string>(Writer, MessengerKeys.WRITE_OK);
            // Handlers run on the main thread because they show dialogs.
            MessagingCenter.Subscribe<App, string>(Writer, MessengerKeys.WRITE_OK, (app, arg) => Device.BeginInvokeOnMainThread(async () =>
            {
                endWrite();
                await DialogService.ShowAlertAsync(lang(okKey), lang("DIALOG_WARNING_TITLE"), lang("DIALOG_LABEL_OK"));
            }));
            MessagingCenter.Unsubscribe<App, string>(Writer, MessengerKeys.FAIL_TAG);
            MessagingCenter.Subscribe<App, string>(Writer, MessengerKeys.FAIL_TAG, (app, arg) => Device.BeginInvokeOnMainThread(async () =>
            {
                DialogService.Dispose();
                // OK leaves both handlers subscribed and reopens the approach alert, so the next
                // tag presented gets the same payload; Cancel ends the write and sends
                // CANCEL_WRITE.
                if (await DialogService.ShowConfirmAsync(lang("DIALOG_WRITE_NOK"), lang("DIALOG_ERROR_TITLE"), lang("DIALOG_LABEL_OK"), lang("DIALOG_CANCEL")))
                {
                    DialogService.ShowAlert(lang("DIALOG_APPROACH_TAG"), lang("DIALOG_WARNING_TITLE"), lang("DIALOG_LABEL_OK"));
                    return;
                }
                endWrite();
                MessagingCenter.Send(this, MessengerKeys.CANCEL_WRITE, string.Empty);
            }));

            // Shown without waiting, before the payload is handed over, so it is already open
            // while the user presents the tag.
            DialogService.ShowAlert(lang("DIALOG_APPROACH_TAG"), lang("DIALOG_WARNING_TITLE"), lang("DIALOG_LABEL_OK"));
            if (Device.RuntimePlatform.Equals("Android"))
            {
                // On Android the payload travels as a message with the given sender and key; for a
                // clear the text is empty.
                MessagingCenter.Send(sender, key, hex);
            }
            else if (key == MessengerKeys.CLEAR_TAG)
            {
                // On other platforms the NFC service is called directly, and a clear takes no
                // payload.
                NfcService.ClearTagiOS();
            }
            else
            {
                NfcService.WriteTagiOS(hex);
            }
        }

        /// <summary>
        /// Ends a write on success, on cancel, and when the page is left for the NFC page.
        /// </summary>
        private void endWrite()
        {
            DialogService.Dispose();
            MessagingCenter.Unsubscribe<App, string>(Writer, MessengerKeys.WRITE_OK);
            MessagingCenter.Unsubscribe<App, string>(Writer, MessengerKeys.FAIL_TAG);
        }

        /// <summary>
        /// Left for the NFC page, the configuration gives up a write still pending, of its own or
        /// of a page it opened, so the next tag presented is read.
        /// </summary>
        private Task OnConfig_OnDisappearing()
        {
            // Runs after this page has gone, so the last page of the stack is the one now shown.
            // Opening a page from here, such as security, leaves this page below it and the write
            // pending; only going back to the NFC page ends it.
            if (Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault()?.BindingContext is MainNfcViewModel)
            {
                endWrite();
                // Also removes handlers of these messages that were subscribed with
                // Application.Current as the subscriber.
                MessagingCenter.Unsubscribe<App, string>(Application.Current, MessengerKeys.WRITE_OK);
                MessagingCenter.Unsubscribe<App, string>(Application.Current, MessengerKeys.FAIL_TAG);
                // Tells the writer to drop its payload and go back to reading.
                MessagingCenter.Send(this, MessengerKeys.CANCEL_WRITE, string.Empty);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The custom button of a LoRa tag's Sensors row opens the sensors to check.
        /// </summary>
        private async Task OnCustomClicked(string configName)
        {
            // Only a LoRa tag's rows lead to the sensor page; for other tags the button does
            // nothing.
            if (Tag is TagLora)
            {
                // Passes the row of the LoRa list that has the clicked name.
                await NavigationService.NavigateToAsync<LoraSensorViewModel>(ItemsConfigLora.First(r => r.ConfigName == configName));
            }
        }

        private async Task OnScaniOS_Clicked()
        {
            string hex = NfcService.ReadTagiOS();
            // loadTag gives null for a read it cannot load; the page then keeps the tag it already
            // shows.
            if (MainNfcViewModel.loadTag(hex) == null)
            {
                await DialogService.ShowAlertAsync(lang("DIALOG_ERROR_READ"), lang("DIALOG_ERROR_TITLE"), lang("DIALOG_LABEL_OK"));
                return;
            }
            // Rebuilds the whole page from DataService.RawTag, with the new hex for the raw view.
            await InitializeAsync(hex);
        }

        private static string lang(string key) => TranslateExtension.GetLangRessource(key);

        public ICommand Action_Clicked => new AsyncCommand<string>(OnAction_Clicked);
        public ICommand Config_OnDisappearing => new AsyncCommand(OnConfig_OnDisappearing);
        public ICommand CustomClicked => new AsyncCommand<string>(OnCustomClicked);
        public ICommand Help_Clicked => new AsyncCommand(() => NavigationService.NavigateToAsync<ParamsHelpViewModel>());
        public ICommand ScaniOS_Clicked => new AsyncCommand(OnScaniOS_Clicked);

        public string Name { get => name; set => SetProperty(ref name, value); }
        public string Techno { get => techno; set => SetProperty(ref techno, value); }
        public string Version { get => version; set => SetProperty(ref version, value); }
        public bool Visible400 { get => visible400; set => SetProperty(ref visible400, value); }
        public bool VisibleEn12830 { get => visibleEn12830; set => SetProperty(ref visibleEn12830, value); }

        public bool IsWleConfig { get => isWleConfig; set => SetProperty(ref isWleConfig, value); }
        public bool IsQpeConfig { get => isQpeConfig; set => SetProperty(ref isQpeConfig, value); }
        public bool IsLoraConfig { get => isLoraConfig; set => SetProperty(ref isLoraConfig, value); }
        public bool IsElaConfig { get => isElaConfig; set => SetProperty(ref isElaConfig, value); }
        public bool IsNetworkConfig { get => isNetworkConfig; set => SetProperty(ref isNetworkConfig, value); }
        public bool IsBleConfig { get => isBleConfig; set => SetProperty(ref isBleConfig, value); }
        public bool IsBeaconConfig { get => isBeaconConfig; set => SetProperty(ref isBeaconConfig, value); }
        public bool IsEddystoneConfig { get => isEddystoneConfig; set => SetProperty(ref isEddystoneConfig, value); }
        public bool IsSensorConfig { get => isSensorConfig; set => SetProperty(ref isSensorConfig, value); }

        public ObservableCollection<NfcTagUi> ItemsConfigWirepas { get => itemsConfigWirepas; set => SetProperty(ref itemsConfigWirepas, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigQpe { get => itemsConfigQpe; set => SetProperty(ref itemsConfigQpe, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigLora { get => itemsConfigLora; set => SetProperty(ref itemsConfigLora, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigEla { get => itemsConfigEla; set => SetProperty(ref itemsConfigEla, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigNetwork { get => itemsConfigNetwork; set => SetProperty(ref itemsConfigNetwork, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigBle { get => itemsConfigBle; set => SetProperty(ref itemsConfigBle, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigBeacon { get => itemsConfigBeacon; set => SetProperty(ref itemsConfigBeacon, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigEddystone { get => itemsConfigEddystone; set => SetProperty(ref itemsConfigEddystone, value); }
        public ObservableCollection<NfcTagUi> ItemsConfigSensor { get => itemsConfigSensor; set => SetProperty(ref itemsConfigSensor, value); }
    }
}
