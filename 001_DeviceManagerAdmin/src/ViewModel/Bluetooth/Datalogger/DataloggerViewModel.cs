/*
 * Drives a datalogger screen for a connected Bluetooth tag. On its first appearance it asks the
 * tag for its firmware version, and that reply (delivered through the "GET_DATA" message) decides
 * whether a plain log download or a password-guarded EN12830 read follows. OnGetData dispatches
 * every incoming reply by the last command recorded in DataService, adding parsed rows to
 * TableItems and switching the progress indicator and status text through StartDownload and
 * FinishDownload. Menu actions send start, stop, calibration, read and erase commands, or open
 * other pages, but only while the connection status is Connected. Export turns the current table
 * into a chosen format, writes it to storage, then either confirms the save or attaches the file
 * to an email.
 */
using DeviceManagerAdmin.AppConfiguration;
using DeviceManagerAdmin.Factories.Export;
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.FactoriesBle.enums;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Models.Ui;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using Plugin.BluetoothLE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Xamarin.Forms;
using Xamarin.Essentials;
using DeviceManagerAdmin.ViewModel.Bluetooth;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger
{
    /// <summary>
    /// Per-page state survives between appearances, so returning from a page opened here does not
    /// restart the initial download.
    /// </summary>
    public class DataloggerViewModel:ViewModelBase
    {
        /// <summary>
        /// Created on the first read of Action_Clicked and reused after that.
        /// </summary>
        private Xamarin.Forms.Command action_Clicked;
        private ObservableCollection<ItemDatalogger> tableItems = new ObservableCollection<ItemDatalogger>();    
        private ObservableCollection<MenuNfcAction> listActions = new ObservableCollection<MenuNfcAction>();

        /// <summary>
        /// Snapshot of the connected tag, taken on the first appearance before the firmware query
        /// is sent. createContent and sendDataloggerRead read its options when the firmware reply
        /// arrives.
        /// </summary>
        private BluetoothTag CurrentTag;
        /// <summary>
        /// Only sendDataloggerRead sets this flag. Until then it is false, so a manual read sends
        /// LOG_DL and the export dialog offers EXPORT_FORMAT.
        /// </summary>
        private bool isEN12830;//watch if the datalogger is an EN12830 or not
        /// <summary>
        /// False until the first OnDatalogger_OnAppearing ends. It stops the firmware query and
        /// table setup from running again on later appearances.
        /// </summary>
        private bool display;
        /// <summary>
        /// Tail of the chain of reply tasks in OnGetData. It starts completed, so the first reply
        /// runs at once.
        /// </summary>
        private Task lastReply = Task.CompletedTask;
        private bool indicatorVisible;
        private bool visibleEn12830;
        private string statusDownload;

        /// <summary>
        /// The two values are appended after the password in SET_CALIB_EN. For example, command +
        /// password + " 0" asks the tag to turn calibration off.
        /// </summary>
        private const string ENABLE = " 1";
        private const string DISABLE = " 0";

        /// <summary>
        /// param is the translated label of the chosen action. It is compared with each translated
        /// resource in turn, and a label that matches none of them does nothing.
        /// </summary>
        private async void OnAction_Clicked(string param)
        {
            //action d'import
            if (DataService.getInstance().Status.Equals(ConnectionStatus.Connected))
            {
                // Labels are compared in the current language, so the action labels passed in must
                // come from the same resources.
                if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_START")))
                {
                    //navigateTo
                    await NavigationService.NavigateToAsync<StartDataloggerViewModel>();
                }
                else if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_STOP")))
                {
                    // The reply is handled in OnGetData's DATALOGGER_STOP branch, which shows a
                    // toast for success, already stopped, or failure.
                    BluetoothService.SendCommand(ElaCommands.DATALOGGER_STOP+DataService.getInstance().Password);

                }
                else if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_EN")))
                {
                    // Sends the opposite of the tag's current flag. For example, if IsCalibration
                    // is true, DISABLE (" 0") is appended. The SET_CALIB_EN reply branch then
                    // re-parses the answer and shows the new state.
                    if (DataService.getInstance().BluetoothTag.DataloggerEn12830.IsCalibration)
                    {
                        BluetoothService.SendCommand(ElaCommands.SET_CALIB_EN + DataService.getInstance().Password + DISABLE);
                    }
                    else
                    {
                        BluetoothService.SendCommand(ElaCommands.SET_CALIB_EN + DataService.getInstance().Password + ENABLE);
                    }

                }
                else if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_READ")))
                {
                    // The indicator turns on here and is turned off by FinishDownload when
                    // OnGetData sees the last record, a bad password, or a disconnect.
                    StartDownload();
                    // The table and the report are emptied before the read command is sent, so
                    // rows from an earlier read are never mixed with new ones.
                    TableItems.Clear();
                    DataService.getInstance().BluetoothTag.DataloggerEn12830.RawReport = string.Empty;
                    if (isEN12830)
                    {
                        // EN12830 reads need the password stored by sendDataloggerRead. A manual
                        // read goes straight to READ_DATA, without the calibration read used on
                        // the first appearance.
                        BluetoothService.SendCommand(ElaCommands.READ_DATA+ DataService.getInstance().Password);
                    }
                    else
                    {
                        // The plain log download takes no password.
                        BluetoothService.SendCommand(ElaCommands.LOG_DL);
                    }
                }
                else if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_REPORT")))
                {
                    //navigateTo
                    await NavigationService.NavigateToAsync<CalibrationResulViewModel>();
                }
                else if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_READ_CALIB")))
                {
                    await NavigationService.NavigateToAsync<CoefficientsViewModel>();
                }
                else if (param.Equals(TranslateExtension.GetLangRessource("DATALOGGER_ACTION_ERASE")))
                {
                    // The reply is matched against LOG_RST with Equals in OnGetData, then parsed,
                    // and a toast reports the erase.
                    BluetoothService.SendCommand(ElaCommands.LOG_RST);
                }
            }
            else
            {
                // Every action, including navigation, is refused while the tag is not connected.
                await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_TAG_DISCONNECTED"), TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
            }
        }

        /// <summary>
        /// Asks two questions in a row: the format, then the destination. Either dialog can end the
        /// export. The file name is the tag name, an underscore, the month_day_year of today, then
        /// the extension of the chosen format.
        /// </summary>
        private async Task OnExportFile_Command()
        {
            string choice = string.Empty;
            //recuperer le format souhaité
            if (isEN12830)
            {
                // EN12830 loggers get a format list that includes the EN12830 file type. Other
                // loggers get EXPORT_FORMAT.
                choice = await DialogService.SelectActionAsync(TranslateExtension.GetLangRessource("DIALOG_EXPORT_1"), TranslateExtension.GetLangRessource("DIALOG_OPTION"), Configuration.EXPORT_FORMAT_EN12830);
            }
            else
            {
                choice = await DialogService.SelectActionAsync(TranslateExtension.GetLangRessource("DIALOG_EXPORT_1"), TranslateExtension.GetLangRessource("DIALOG_OPTION"), Configuration.EXPORT_FORMAT);
            }
            // A cancelled choice exports nothing.
            if (!Configuration.EXPORT_FORMAT_EN12830.Contains(choice))
            {
                return;
            }
            //action d'export
            string actionExport = await DialogService.SelectActionAsync(TranslateExtension.GetLangRessource("DIALOG_EXPORT_2"), TranslateExtension.GetLangRessource("DIALOG_SEND"), Configuration.EXPORT_TYPE);
            // Any answer outside EXPORT_TYPE, such as a cancelled dialog, stops before anything is
            // written.
            if (!Configuration.EXPORT_TYPE.Contains(actionExport))
            {
                return;
            }
            string data = string.Empty;
            // The date pattern uses only underscores between digits, so the name contains no path
            // separators.
            string fileName = DataService.getInstance().BluetoothTag.TagName+"_"+DateTime.Now.ToString("MM_dd_yyyy");
            //on parse notre datagrid en fonction du format choisit precedemment
            if (choice.Equals(Configuration.EXPORT_FORMAT_EN12830[0]))
            {
                data = ExportFactory.getInstance().export(TableItems, eExportFormat.TXT);
                fileName+=".txt";
            }
            else if (choice.Equals(Configuration.EXPORT_FORMAT_EN12830[1]))
            {
                data= ExportFactory.getInstance().export(TableItems, eExportFormat.JSON);
                fileName += ".json";
            }
            else if (choice.Equals(Configuration.EXPORT_FORMAT_EN12830[2]))
            {
                data = ExportFactory.getInstance().export(TableItems, eExportFormat.CSV);
                fileName += ".csv";
            }
            else if (choice.Equals(Configuration.EXPORT_FORMAT_EN12830[3]))
            {
                data = ExportFactory.getInstance().export(TableItems, eExportFormat.EN12830);
                fileName += ".en12830";
            }
            //on ecrit notre fichier
            StorageService.WriteFile(fileName,data);
            //l'envoyer via mail ou juste dire que c'est ecrit
            if(actionExport.Equals(Configuration.EXPORT_TYPE[0]))//SAVE
            {
                await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_WRITE_OK"), TranslateExtension.GetLangRessource("DIALOG_WARNING_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
            }
            else//SEND
            {
                // The subject carries the export's day and time, and the body carries the file
                // name.
                var message = new EmailMessage
                {
                    Subject = "Export - "+DateTime.Now.ToString("dd/MM/yyyy")+ " - "+ DateTime.Now.ToString("HH:mm:ss"),
                    Body = fileName,
                };
                string file = StorageService.GetFilePath(fileName);
                message.Attachments.Add(new EmailAttachment(file));

                // Nothing follows the compose call, so resuming off the UI thread after
                // ConfigureAwait(false) has no effect here.
                await Email.ComposeAsync(message).ConfigureAwait(false);
            }
        }
        
        //ICommand
        public ICommand Action_Clicked
        {
            // The command is built once and cached in action_Clicked. Command<string> passes the
            // bound CommandParameter string on to OnAction_Clicked.
            get
            {
                return action_Clicked
                    ?? (action_Clicked = new Xamarin.Forms.Command<string>((string param) =>
                    {
                        //traitement
                        OnAction_Clicked(param);
                    }));
            }
        }

        /// <summary>
        /// First step of the download chain. OnGetData matches the FW_VERS reply exactly, then
        /// calls createContent and sendDataloggerRead.
        /// </summary>
        private void initDownload()
        {
            //get version du firmware du tag
            BluetoothService.SendCommand(ElaCommands.FW_VERS);
        }
        private async Task OnDatalogger_OnAppearing()
        {
            //unregister
            MessagingCenter.Unsubscribe<App, string>((App)Xamarin.Forms.Application.Current, "DISCONNECT_BLE");
            MessagingCenter.Unsubscribe<App, string>((App)Xamarin.Forms.Application.Current, "GET_DATA");

            MessagingCenter.Subscribe<App, string>((App)Xamarin.Forms.Application.Current, "DISCONNECT_BLE", OnTagDisconnect);
            MessagingCenter.Subscribe<App, string>((App)Xamarin.Forms.Application.Current, "GET_DATA", OnGetData);

            // The download setup runs only on the first appearance. Returning from a page opened
            // from this one keeps the table as it was.
            if (!display)
            {
                StartDownload();
                // CurrentTag must be set before the firmware reply arrives, because the handlers
                // for that reply dereference it.
                CurrentTag = DataService.getInstance().BluetoothTag;
                initDownload();
                // Any progress dialog still open is hidden. The page's own indicator, switched on
                // by StartDownload just above, tracks the download instead.
                DialogService.HideProgress();
                DataService.getInstance().BluetoothTag.DataloggerEn12830.RawReport = string.Empty;
            }
            display = true;
        }

        /// <summary>
        /// Dropping both subscriptions stops replies meant for other pages from being parsed here.
        /// The command then waits 500 ms before it completes.
        /// </summary>
        private async Task OnDatalogger_OnDisappearing()
        {
            MessagingCenter.Unsubscribe<App, string>((App)Xamarin.Forms.Application.Current, "DISCONNECT_BLE");
            MessagingCenter.Unsubscribe<App, string>((App)Xamarin.Forms.Application.Current, "GET_DATA");
            await Task.Delay(500);
        }

        /// <summary>
        /// A disconnect ends any running download, so the indicator stops, and then an alert is
        /// shown.
        /// </summary>
        private async void OnTagDisconnect(App sender, string arg)
        {
            FinishDownload();
            await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("STATE_TAG_DISCONNECTED"), TranslateExtension.GetLangRessource("STATE_WARNING"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
        }

        private async void OnGetData(App sender, string arg)
        {
            // The handler runs on a worker thread, so the work that must run on the UI thread,
            // like navigation below, is posted back to the main thread. Each reply waits for the
            // one before, so rows keep the order they arrive in.
            Task previous = lastReply;
            // Each reply's task awaits the task of the reply before it. For example, if replies A
            // then B arrive, B's body starts only after A's task has finished, including A's
            // dialogs and delays.
            await (lastReply = Task.Run(async () =>
            {
                await previous;
                // Replies are routed by LastCommandSend, tested in this order with the first match
                // winning. Equals is used for commands sent without arguments; Contains is used
                // where a password or flag is appended.
                if (DataService.getInstance().LastCommandSend.Equals(ElaCommands.FW_VERS))//state datalogger
                {
                    FactoryAnswer.getInstance().parseTagAnswer(arg);
                    // Sets the EN12830 section's visibility, then picks and sends the read command
                    // for this kind of logger.
                    createContent();
                    sendDataloggerRead();
                }
                //cas en12830
                else if (DataService.getInstance().LastCommandSend.Contains(ElaCommands.READ_CALIB_EN))
                {
                    FactoryAnswer.getInstance().parseTagAnswer(arg);
                    // After the calibration answer is parsed, the data read follows with the same
                    // stored password.
                    BluetoothService.SendCommand(ElaCommands.READ_DATA + DataService.getInstance().Password);
                }
                //cas en12830
                else if (DataService.getInstance().LastCommandSend.Contains(ElaCommands.READ_DATA))
                {
                    // The status of the reply tells a password error and a logger that has not
                    // started apart from data records.
                    eDataloggerState stateDatalogger= FactoryAnswer.getInstance().getDataloggerStatus(arg);

                    if(stateDatalogger.Equals(eDataloggerState.BAD_PWD))
                    {
                        FinishDownload();
                        await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_BAD_PWD"), TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                    }
                    else if (stateDatalogger.Equals(eDataloggerState.NOT_STATED))
                    {
                        FinishDownload();
                        // The user is offered to start a new logger. Navigation happens only if
                        // they confirm, and it is posted to the main thread because this code runs
                        // inside Task.Run.
                        if (await DialogService.ShowConfirmAsync(TranslateExtension.GetLangRessource("DIALOG_NOT_STARTED"), TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_NEW_DATALOGGER"), TranslateExtension.GetLangRessource("DIALOG_CANCEL")))
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                //navigateTo
                                await NavigationService.NavigateToAsync<StartDataloggerViewModel>();
                            });
                        }
                    }
                    else
                    {
                        // Checking for the last record before parsing means the final reply still
                        // adds its row if it parses to one.
                        if (FactoryAnswer.getInstance().isLastData(arg))
                        {
                            //fin de telechargement
                            FinishDownload();
                        }
                        // Passes true, because this branch handles EN12830 data only. A null
                        // result adds no row.
                        ItemDatalogger elem = FactoryAnswer.getInstance().parseDatalogger(arg, true);
                        if (elem != null)
                        {
                            // The bound table changes on the main thread only.
                            Device.BeginInvokeOnMainThread(() => TableItems.Add(elem));
                        }
                    }
                }
                //cas datalogger normal ou reponse de start stop datalogger
                else
                {
                    //cas reponse de demarrage/arret datalogger
                    if (DataService.getInstance().LastCommandSend.Contains(ElaCommands.DATALOGGER_START))
                    {
                        // Answer to a start sent from another page. A toast shows for 2000 ms with
                        // success or failure.
                        eDataloggerState stateDatalogger = FactoryAnswer.getInstance().getDataloggerStatus(arg);
                        if (stateDatalogger.Equals(eDataloggerState.SUCESS))
                        {
                            DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_SUCESS_START"), 2000);
                        }
                        else
                        {
                            DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_FAIL_START"), 2000);
                        }
                    }
                    else if (DataService.getInstance().LastCommandSend.Contains(ElaCommands.DATALOGGER_STOP))
                    {
                        eDataloggerState stateDatalogger = FactoryAnswer.getInstance().getDataloggerStatus(arg);

                        if (stateDatalogger.Equals(eDataloggerState.SUCESS))
                        {
                            DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_SUCESS_STOP"), 2000);
                        }
                        else if(stateDatalogger.Equals(eDataloggerState.NOT_STATED))
                        {
                            DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_ALREADY_STOPPED"), 2000);
                        }
                        else
                        {
                            DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_FAIL_STOP"), 2000);
                        }
                    }
                    else if (DataService.getInstance().LastCommandSend.Contains(ElaCommands.SET_CALIB_EN))
                    {
                        eDataloggerState stateDatalogger = FactoryAnswer.getInstance().getDataloggerStatus(arg);

                        // On a bad password the calibration state is left unparsed. Otherwise the
                        // answer is parsed first, so the toast reads the updated IsCalibration
                        // flag.
                        if (stateDatalogger.Equals(eDataloggerState.BAD_PWD))
                        {
                            await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_BAD_PWD"), TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                        }
                        else
                        {
                            FactoryAnswer.getInstance().parseTagAnswer(arg);
                            if(DataService.getInstance().BluetoothTag.DataloggerEn12830.IsCalibration)
                                DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_CALIB_EN"), 2000);
                            else
                                DialogService.ShowToast(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_CALIB_DIS"), 2000);
                        }
                    }
                    else if (DataService.getInstance().LastCommandSend.Equals(ElaCommands.LOG_RST))
                    {
                        FactoryAnswer.getInstance().parseTagAnswer(arg);
                        DialogService.ShowToast(TranslateExtension.GetLangRessource("DATALOGGER_ERASE_SUCESS"), 2000);
                    }
                    else
                    {
                        // Plain LOG_DL stream. The first marker waits 100 ms and adds no row, and
                        // the last marker ends the download without a row. Any other reply must
                        // parse into a row; if it does not, the download ends and an alert reports
                        // that no datalogger data was found.
                        if (FactoryAnswer.getInstance().isFirstData(arg))
                        {
                            await Task.Delay(100);
                        }
                        else if (FactoryAnswer.getInstance().isLastData(arg))
                        {
                            //fin de telechargement
                            FinishDownload();
                        }
                        else
                        {
                            // isEN12830 is false on the usual path here, unless a manual EN12830
                            // read left LastCommandSend matching none of the earlier branches.
                            ItemDatalogger elem = FactoryAnswer.getInstance().parseDatalogger(arg, isEN12830);
                            if (elem != null)
                            {
                                Device.BeginInvokeOnMainThread(() => TableItems.Add(elem));
                            }
                            else
                            {
                                FinishDownload();
                                await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_DATALOGGER_NO"), TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                                //give time to change page
                                await Task.Delay(100);
                            }
                        }

                    }
                }
            }));
        }

        /// <summary>
        /// Called from the worker task after the firmware reply. It decides the logger type from
        /// CurrentTag's options and sends the first read command.
        /// </summary>
        private async void sendDataloggerRead()
        {
            string cmd = ElaCommands.LOG_DL;
            // Any option text containing "12830" marks an EN12830 logger. createContent applies
            // the same test to show that section.
            if (CurrentTag.ConnectedOptions.Option.Contains("12830"))
            {
                isEN12830 = true;
                //pop up pwd entry and set it

                string pwdEntry = await DialogService.ShowPromptAsync(TranslateExtension.GetLangRessource("DIALOG_ENTER_PWD"),
                    TranslateExtension.GetLangRessource("DIALOG_TITLE_PWD"),TranslateExtension.GetLangRessource("DIALOG_CONFIRM"),TranslateExtension.GetLangRessource("DIALOG_CANCEL"));
                // The entered password is stored in DataService, where stop, calibration and
                // EN12830 reads sent later from Action_Clicked reuse it.
                DataService.getInstance().Password = pwdEntry;
                // An empty password ends the download: the indicator turns off, an alert is shown,
                // and no command is sent.
                if (DataService.getInstance().Password.Equals(string.Empty))
                {
                    FinishDownload();
                    await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("DIALOG_PW_NEEDED"), TranslateExtension.GetLangRessource("DIALOG_ERROR_TITLE"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
                    return;
                }
                else
                {
                    // EN12830 reads begin with the calibration read. Its reply in OnGetData then
                    // sends READ_DATA with the same password.
                    cmd = ElaCommands.READ_CALIB_EN + DataService.getInstance().Password;
                }
            }
            else
            {
                isEN12830 = false;
                cmd = ElaCommands.LOG_DL;
            }
            // The reply to this command comes back through OnGetData, which matches it by
            // LastCommandSend.
            BluetoothService.SendCommand(cmd);
        }

        /// <summary>
        /// Turns the indicator off and sets the finished status text. It runs on success, on error,
        /// and on disconnect alike.
        /// </summary>
        private void FinishDownload()
        {
            IndicatorVisible = false;
            StatusDownload = TranslateExtension.GetLangRessource("DATALOGGER_FINISH");
        }

        /// <summary>
        /// Turns the indicator on and sets the in-progress status text.
        /// </summary>
        private void StartDownload()
        {
            IndicatorVisible = true;
            StatusDownload= TranslateExtension.GetLangRessource("DATALOGGER_ON_GOING");
        }

        /// <summary>
        /// The EN12830 section is shown only for tags whose option text contains "12830", the same
        /// test sendDataloggerRead uses to choose the password path.
        /// </summary>
        private void createContent()
        {
            if (CurrentTag.ConnectedOptions.Option.Contains("12830"))
            {
                VisibleEn12830 = true;
            }
            else
            {
                VisibleEn12830 = false;
            }
        }

        //GETTER AND SETTER
        public ObservableCollection<ItemDatalogger> TableItems
        {
            // Rows are added on the main thread by OnGetData and cleared before each manual read.
            // Export serializes whatever the table holds at that moment.
            get => tableItems;
            set => SetProperty(ref tableItems, value);
        }

        /// <summary>
        /// Each read of these properties builds a new AsyncCommand around the same handler.
        /// </summary>
        public ICommand Datalogger_OnAppearing => new AsyncCommand(OnDatalogger_OnAppearing);
        public ICommand Datalogger_OnDisappearing => new AsyncCommand(OnDatalogger_OnDisappearing);


        /// <summary>
        /// Runs OnExportFile_Command.
        /// </summary>
        public ICommand ExportFile_Command => new AsyncCommand(OnExportFile_Command);
        public bool IndicatorVisible
        {
            // Bound to the progress indicator. StartDownload sets it to true and FinishDownload
            // sets it to false.
            get => indicatorVisible;
            set => SetProperty(ref indicatorVisible, value);
        }

        public bool VisibleEn12830
        {
            // Set by createContent once the firmware reply has arrived. It stays false until then.
            get => visibleEn12830;
            set => SetProperty(ref visibleEn12830, value);
        }

        public string StatusDownload
        {
            // Holds the translated in-progress or finished text written by StartDownload and
            // FinishDownload.
            get => statusDownload;
            set => SetProperty(ref statusDownload, value);
        }

        public ObservableCollection<MenuNfcAction> ListActions
        {
            get => listActions;
            set => SetProperty(ref listActions, value);
        }
    }
}
