using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Base;
using MvvmHelpers.Commands;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger
{
    /// <summary>
    /// Start date, hour and GMT offset of a data logger. The start command is sent once back on
    /// the data logger page, whose view model reads the tag's answer.
    /// </summary>
    public class StartDataloggerViewModel : ViewModelBase
    {
        private DateTime dateBinding = DateTime.Now.Date;
        private TimeSpan timeBinding = DateTime.Now.TimeOfDay;
        private string gmtBinding = "+01:00";

        /// <summary>
        /// DATALOGGER_START, the password, then the date as dd/MM/yyyy, the hour and the GMT
        /// offset, each after one space.
        /// </summary>
        private async Task OnStartDatalogger_Clicked()
        {
            string cmd = ElaCommands.DATALOGGER_START + DataService.getInstance().Password + " "
                + DateBinding.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " " + TimeBinding.ToString("hh\\:mm\\:ss") + " " + GmtBinding;
            await Application.Current.MainPage.Navigation.PopAsync();
            BluetoothService.SendCommand(cmd);
        }

        public ICommand StartDatalogger_Clicked => new AsyncCommand(OnStartDatalogger_Clicked);

        public DateTime DateBinding
        {
            get => dateBinding;
            set => SetProperty(ref dateBinding, value);
        }

        public TimeSpan TimeBinding
        {
            get => timeBinding;
            set => SetProperty(ref timeBinding, value);
        }

        public string GmtBinding
        {
            get => gmtBinding;
            set => SetProperty(ref gmtBinding, value);
        }
    }
}
