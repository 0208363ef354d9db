/*
 * Drives the diagnostic exchange with the connected Bluetooth tag while its page is shown.
 * Appearing subscribes to the app's disconnect and data messages, resets the tag's
 * ConnectedOptions and sends the first command of DIAGNOSTICS. Each GET_DATA answer is parsed and
 * sends the next command until the list is done. Disappearing drops both subscriptions, so answers
 * that come later are not handled here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.Connect
{
    /// <summary>
    /// Page of a connected tag: asks it each diagnostic in turn, the next one once the answer to
    /// the previous one is parsed into the tag's ConnectedOptions.
    /// </summary>
    public class ConnectViewModel : ViewModelBase
    {
        /// <summary>
        /// Sent in this order, one at a time; diagnostic is the index of the command whose answer
        /// is awaited.
        /// </summary>
        private static readonly List<string> DIAGNOSTICS = new List<string>()
        {
            ElaCommands.FW_VERS, ElaCommands.HW_VERS, ElaCommands.DIAG_HW, ElaCommands.DIAG_FORMATS, ElaCommands.GET_BATT_VOLTAGE
        };

        private int diagnostic;
        private string tagName;
        private ConnectedOptions options;

        private Task OnConnect_OnAppearing()
        {
            // Unsubscribing first keeps a single handler per message if the page appears again, so
            // each answer advances the sequence by one step and not once per subscription.
            MessagingCenter.Unsubscribe<App, string>(Application.Current, MessengerKeys.DISCONNECT_BLE);
            MessagingCenter.Unsubscribe<App, string>(Application.Current, MessengerKeys.GET_DATA);
            MessagingCenter.Subscribe<App, string>(Application.Current, MessengerKeys.DISCONNECT_BLE, OnTagDisconnect);
            MessagingCenter.Subscribe<App, string>(Application.Current, MessengerKeys.GET_DATA, OnGetData);

            TagName = DataService.getInstance().BluetoothTag.TagName;
            // Each connection starts from empty options, so no value of an earlier one shows.
            DataService.getInstance().BluetoothTag.ConnectedOptions = new ConnectedOptions();
            // Options holds the same instance as the tag, so the bound page shows what parsing
            // writes into it.
            Options = DataService.getInstance().BluetoothTag.ConnectedOptions;
            // Restarts the sequence at FW_VERS.
            diagnostic = 0;
            BluetoothService.SendCommand(DIAGNOSTICS[diagnostic]);
            return Task.CompletedTask;
        }

        private Task OnConnect_OnDisappearing()
        {
            MessagingCenter.Unsubscribe<App, string>(Application.Current, MessengerKeys.DISCONNECT_BLE);
            MessagingCenter.Unsubscribe<App, string>(Application.Current, MessengerKeys.GET_DATA);
            return Task.CompletedTask;
        }

        private void OnGetData(App sender, string arg)
        {
            FactoryAnswer.getInstance().parseTagAnswer(arg);
            // Counts answers, not commands, so it stays in step only while each GET_DATA message
            // answers the last command sent. After the answer to GET_BATT_VOLTAGE it reaches 5,
            // the list's size, and nothing more is sent; later messages are still parsed.
            diagnostic++;
            if (diagnostic < DIAGNOSTICS.Count)
            {
                BluetoothService.SendCommand(DIAGNOSTICS[diagnostic]);
            }
        }

        private async void OnTagDisconnect(App sender, string arg)
        {
            await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("STATE_TAG_DISCONNECTED"), TranslateExtension.GetLangRessource("STATE_WARNING"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
        }

        public ICommand Connect_OnAppearing => new AsyncCommand(OnConnect_OnAppearing);

        public ICommand Connect_OnDisappearing => new AsyncCommand(OnConnect_OnDisappearing);

        public string TagName
        {
            get => tagName;
            set => SetProperty(ref tagName, value);
        }

        public ConnectedOptions Options
        {
            get => options;
            set => SetProperty(ref options, value);
        }
    }
}
