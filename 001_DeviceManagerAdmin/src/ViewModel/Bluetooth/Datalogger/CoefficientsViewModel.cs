/*
 * Reads calibration coefficients A, B and C from the connected Bluetooth datalogger and shows each
 * one only once it has been received. On appearing, it subscribes to disconnect and incoming-data
 * messages, clears the three coefficients on the shared tag model, hides them and sends the read
 * command followed by the stored password. Replies are parsed only while the last sent command was
 * the coefficient read, and each non-null coefficient is copied to a bound property and made
 * visible. On disappearing, both subscriptions are removed, so the appearing and disappearing
 * commands work as a pair.
 */
using System;
using DeviceManagerAdmin.ViewModel.Base;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Xamarin.Forms;
using System.Threading.Tasks;



using Acr.UserDialogs;


using DeviceManagerAdmin.Controls;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.FactoriesBle;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger
{
    public class CoefficientsViewModel:ViewModelBase
    {
        #region -------------- bool -----------
        bool visibleCoeff_A;
        bool visibleCoeff_B;
        bool visibleCoeff_C;
        #endregion

        #region -------------- string -----------
        string coeff_A;
        string coeff_B;
        string coeff_C;

        #endregion



        /// <summary>
        /// Clearing the shared coefficients before sending the command means a value stored by an
        /// earlier read is not shown as if it were part of this answer.
        /// </summary>
        async Task OnCoeffs_OnAppearing()
        {
            // Both handlers keep running until the Unsubscribe calls in OnCoeffs_OnDisappearing
            // remove them.
            MessagingCenter.Subscribe<App, string>(Xamarin.Forms.Application.Current, "DISCONNECT_BLE", OnTagDisconnect);
            MessagingCenter.Subscribe<App, string>(Xamarin.Forms.Application.Current, "GET_DATA", OnGetData);

            DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffA = null;
            DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffB = null;
            DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffC = null;
            VisibleCoeff_A = false;
            VisibleCoeff_B = false;
            VisibleCoeff_C = false;

            BluetoothService.SendCommand(ElaCommands.READ_CALIB_COEFF + DataService.getInstance().Password);
        }

        async Task OnCoeffs_OnDisappearing()
        {

            MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current, "DISCONNECT_BLE");
            MessagingCenter.Unsubscribe<App, string>(Xamarin.Forms.Application.Current, "GET_DATA");

        }


        /// <summary>
        /// Only shows a warning alert and leaves the coefficient values and visibility unchanged.
        /// </summary>
        async void OnTagDisconnect(App sender, string arg)
        {
            await DialogService.ShowAlertAsync(TranslateExtension.GetLangRessource("STATE_TAG_DISCONNECTED"), TranslateExtension.GetLangRessource("STATE_WARNING"), TranslateExtension.GetLangRessource("DIALOG_LABEL_OK"));
        }

        /// <summary>
        /// Every data message is checked against the last sent command, so answers to other
        /// commands are ignored here. A coefficient that is still null after parsing keeps its
        /// field hidden and its previous text.
        /// </summary>
        async void OnGetData(App sender, string arg)
        {
            if(DataService.getInstance().LastCommandSend.Contains(ElaCommands.READ_CALIB_COEFF))
            {
                FactoryAnswer.getInstance().parseTagAnswer(arg);
                if (DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffA != null)
                {
                    VisibleCoeff_A = true;
                    Coeff_A = DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffA;
                }
                if (DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffB != null)
                {
                    VisibleCoeff_B = true;
                    Coeff_B = DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffB;
                }
                if (DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffC != null)
                {
                    VisibleCoeff_C = true;
                    Coeff_C = DataService.getInstance().BluetoothTag.DataloggerEn12830.CoeffC;
                }
            }
        }

        #region --------------- ICommand ----------

        /// <summary>
        /// Each read of these properties creates a new AsyncCommand around the matching handler.
        /// </summary>
        public ICommand Coeffs_OnAppearing { get { return new AsyncCommand(OnCoeffs_OnAppearing); } }
        public ICommand Coeffs_OnDisappearing { get { return new AsyncCommand(OnCoeffs_OnDisappearing); } }



        #endregion

        #region ------------ getter/setter --------------
        /// <summary>
        /// Coefficients are kept as the strings copied from the shared tag model and set through
        /// SetProperty so bindings can see the change.
        /// </summary>
        public string Coeff_A
        {
            get
            {
                return coeff_A;
            }
            set
            {
                SetProperty(ref coeff_A, value);
            }
        }

        public string Coeff_B
        {
            get
            {
                return coeff_B;
            }
            set
            {
                SetProperty(ref coeff_B, value);
            }
        }

        public string Coeff_C
        {
            get
            {
                return coeff_C;
            }
            set
            {
                SetProperty(ref coeff_C, value);
            }
        }

        /// <summary>
        /// The visibility flags are reset to false on every appearing, and only OnGetData sets them
        /// to true.
        /// </summary>
        public bool VisibleCoeff_A
        {
            get
            {
                return visibleCoeff_A;
            }
            set
            {
                SetProperty(ref visibleCoeff_A, value);
            }
        }

        public bool VisibleCoeff_B
        {
            get
            {
                return visibleCoeff_B;
            }
            set
            {
                SetProperty(ref visibleCoeff_B, value);
            }
        }
        public bool VisibleCoeff_C
        {
            get
            {
                return visibleCoeff_C;
            }
            set
            {
                SetProperty(ref visibleCoeff_C, value);
            }
        }
        #endregion

    }
}
