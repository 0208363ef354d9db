/*
 * Backs the home screen. It shows the device's name and exposes one command per feature, and each
 * command navigates through NavigationService to the matching view model: NFC configuration,
 * Bluetooth, about, file list or favourites. Every command property builds a new AsyncCommand each
 * time it is read. Each navigation passes true as its argument.
 */
using System.Windows.Input;
using DeviceManagerAdmin.Service.Preference;
using DeviceManagerAdmin.ViewModel.Base;
using DeviceManagerAdmin.ViewModel.Bluetooth;
using DeviceManagerAdmin.ViewModel.Nfc;
using MvvmHelpers.Commands;
using Xamarin.Essentials;

namespace DeviceManagerAdmin.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        private string phoneName = string.Empty;

        public MainViewModel()
        {
            // DeviceInfo.Name is the name the user gave the device, read once when the view model
            // is built.
            PhoneName = DeviceInfo.Name;
        }

        public string PhoneName
        {
            get => phoneName;
            set => SetProperty(ref phoneName, value);
        }

        public ICommand ConfigurationNfc_Clicked => new AsyncCommand(OpenNfcConfiguration);

        public ICommand Bluetooth_Clicked => new AsyncCommand(OpenBluetoothPage);

        public ICommand About_Clicked => new AsyncCommand(OpenAbout);

        public ICommand FileList_Clicked => new AsyncCommand(OpenFiles);

        public ICommand Favorite_Clicked => new AsyncCommand(OpenFavorite);

        private System.Threading.Tasks.Task OpenNfcConfiguration()
        {
            return NavigationService.NavigateToAsync<MainNfcViewModel>(true);
        }

        private System.Threading.Tasks.Task OpenBluetoothPage()
        {
            return NavigationService.NavigateToAsync<BluetoothViewModel>(true);
        }

        private System.Threading.Tasks.Task OpenAbout()
        {
            return NavigationService.NavigateToAsync<AboutViewModel>(true);
        }

        private System.Threading.Tasks.Task OpenFiles()
        {
            return NavigationService.NavigateToAsync<FileListViewModel>(true);
        }

        private System.Threading.Tasks.Task OpenFavorite()
        {
            return NavigationService.NavigateToAsync<FavoriteViewModel>(true);
        }
    }
}
