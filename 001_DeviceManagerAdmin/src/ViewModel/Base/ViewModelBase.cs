/*
 * Gives every view model the shared app services in protected fields, filled once in the
 * constructor, plus an overridable hook that receives data passed on navigation.
 */
using System.Threading.Tasks;
using DeviceManagerAdmin.Service.Bluetooth;
using DeviceManagerAdmin.Service.Dialog;
using DeviceManagerAdmin.Service.Navigation;
using DeviceManagerAdmin.Service.Nfc;
using DeviceManagerAdmin.Service.Preference;
using DeviceManagerAdmin.Service.Storage;
using MvvmHelpers;
using Xamarin.Forms;

namespace DeviceManagerAdmin.ViewModel.Base
{
    public abstract class ViewModelBase : BaseViewModel
    {
        protected readonly INavigationService NavigationService;
        protected readonly IDialogService DialogService;
        protected readonly IBluetoothService BluetoothService;
        protected readonly INfcService NfcService;
        protected readonly IPreferenceService PreferenceService;
        protected readonly IStorageService StorageService;

        public ViewModelBase()
        {
            // These lookups need Locator.Build to have run first, and with default lifetimes each
            // view model gets its own service objects.
            DialogService = Locator.Instance.Resolve<IDialogService>();
            NavigationService = Locator.Instance.Resolve<INavigationService>();
            BluetoothService = Locator.Instance.Resolve<IBluetoothService>();
            // NFC comes from Xamarin.Forms DependencyService rather than the Locator, so it relies
            // on a platform registration and not on the container.
            NfcService = DependencyService.Get<INfcService>();
            PreferenceService = Locator.Instance.Resolve<IPreferenceService>();
            StorageService = Locator.Instance.Resolve<IStorageService>();
        }

        /// <summary>
        /// The default does nothing and returns a finished task; subclasses override it to read
        /// navigationData.
        /// </summary>
        public virtual Task InitializeAsync(object navigationData)
        {
            return Task.FromResult(false);
        }
    }
}
