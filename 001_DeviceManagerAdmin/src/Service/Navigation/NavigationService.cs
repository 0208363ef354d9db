/*
 * A fixed static table links each view model type to its page type. Navigation looks up the page
 * for the requested view model, builds it by reflection and pushes it only after the view model's
 * asynchronous initialisation has finished. A view model missing from the table cannot be opened
 * at all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DeviceManagerAdmin.ViewModel;
using DeviceManagerAdmin.ViewModel.Base;
using DeviceManagerAdmin.ViewModel.Bluetooth;
using DeviceManagerAdmin.ViewModel.Bluetooth.Chart;
using DeviceManagerAdmin.ViewModel.Bluetooth.Connect;
using DeviceManagerAdmin.ViewModel.Bluetooth.CustomFrame;
using DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger;
using DeviceManagerAdmin.ViewModel.Nfc;
using DeviceManagerAdmin.ViewModel.Nfc.Custom;
using DeviceManagerAdmin.ViewModel.Nfc.CustomFrame;
using DeviceManagerAdmin.ViewModel.Nfc.Datalogger;
using DeviceManagerAdmin.ViewModel.Nfc.Helper;
using DeviceManagerAdmin.ViewModel.Nfc.Raw;
using DeviceManagerAdmin.Views;
using DeviceManagerAdmin.Views.Bluetooth;
using DeviceManagerAdmin.Views.Bluetooth.Chart;
using DeviceManagerAdmin.Views.Bluetooth.Connect;
using DeviceManagerAdmin.Views.Bluetooth.CustomFrame;
using DeviceManagerAdmin.Views.Bluetooth.Datalogger;
using DeviceManagerAdmin.Views.Nfc;
using DeviceManagerAdmin.Views.Nfc.Configuration;
using DeviceManagerAdmin.Views.Nfc.Custom;
using DeviceManagerAdmin.Views.Nfc.CustomFrame;
using DeviceManagerAdmin.Views.Nfc.Datalogger;
using DeviceManagerAdmin.Views.Nfc.Helper;
using DeviceManagerAdmin.Views.Nfc.Raw;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Service.Navigation
{
    /// <summary>
    /// Opens the page of a view model: the view model comes from Locator, becomes the page's
    /// BindingContext and is initialised with the parameter before the page is pushed.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Keys must stay distinct, because a duplicate makes this initialiser throw when the class
        /// is first used, and then no navigation works. Each page type also needs a public
        /// parameterless constructor for Activator.CreateInstance.
        /// </summary>
        private static readonly Dictionary<Type, Type> pages = new Dictionary<Type, Type>
        {
            { typeof(MainNfcViewModel), typeof(MainNfcPage) },
            { typeof(ContainerNfcViewModel), typeof(ContainerNfc) },
            { typeof(RawViewModel), typeof(RawPage) },
            { typeof(CustomFrameMainViewModel), typeof(MainCustomFramePage) },
            { typeof(BluetoothViewModel), typeof(BluetoothPage) },
            { typeof(AdvertisingViewModel), typeof(AdvertisingPage) },
            { typeof(ChartViewModel), typeof(ChartPage) },
            { typeof(ConnectViewModel), typeof(ConnectPage) },
            { typeof(DataloggerViewModel), typeof(DataloggerPage) },
            { typeof(StartDataloggerViewModel), typeof(StartDataloggerPage) },
            { typeof(CalibrationResulViewModel), typeof(CalibrationResultPage) },
            { typeof(CoefficientsViewModel), typeof(CoefficientsPage) },
            { typeof(HelperViewModel), typeof(HelperPage) },
            { typeof(ParamsHelpViewModel), typeof(ParamsHelpPage) },
            { typeof(AboutViewModel), typeof(AboutPage) },
            { typeof(LoraSensorViewModel), typeof(LoraSensorPage) },
            { typeof(FileListViewModel), typeof(FileListPage) },
            { typeof(ViewFileViewModel), typeof(ViewFilePage) },
            { typeof(FavoriteViewModel), typeof(FavoritePage) },
            { typeof(CustomFrameOptionsViewModel), typeof(CustomFrameOptionsPage) },
            { typeof(DataloggerNfcViewModel), typeof(DataloggerNfcPage) },
            { typeof(ConfigCoeffViewModel), typeof(ConfigCoeffPage) },
            { typeof(ConfigSecurityViewModel), typeof(ConfigSecurityPage) },
        };

        public async Task NavigateToAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase
        {
            var viewModel = Locator.Instance.Resolve<TViewModel>();
            // The lookup uses the exact type argument. A type not in the table throws
            // KeyNotFoundException before anything is shown, and a mapped type that is not a Page
            // fails the cast.
            var page = (Page)Activator.CreateInstance(pages[typeof(TViewModel)]);
            // Set before InitializeAsync runs, so the page's bindings are already attached to the
            // view model during initialisation.
            page.BindingContext = viewModel;
            // If initialisation throws, the exception propagates and the page is never pushed.
            await viewModel.InitializeAsync(parameter);
            // PushAsync needs MainPage to sit in a NavigationPage; otherwise Xamarin.Forms throws
            // instead of navigating.
            await Application.Current.MainPage.Navigation.PushAsync(page);
        }
    }
}
