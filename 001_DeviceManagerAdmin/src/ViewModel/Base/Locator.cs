/*
 * Collects service and view-model registrations in an Autofac ContainerBuilder, then turns them
 * into the container the rest of the app resolves from. The constructor registers the built-in set
 * and the Register overloads can add more. Build must run after all registrations and before any
 * Resolve call. No lifetime is given anywhere, so Autofac's default applies and each Resolve
 * creates a new instance.
 */
using System;
using Autofac;
using DeviceManagerAdmin.Service.Bluetooth;
using DeviceManagerAdmin.Service.Dialog;
using DeviceManagerAdmin.Service.Navigation;
using DeviceManagerAdmin.Service.Preference;
using DeviceManagerAdmin.Service.Storage;
using DeviceManagerAdmin.ViewModel.Bluetooth;
using DeviceManagerAdmin.ViewModel.Bluetooth.Chart;
using DeviceManagerAdmin.ViewModel.Bluetooth.Connect;
using DeviceManagerAdmin.ViewModel.Bluetooth.CustomFrame;
using DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger;
using DeviceManagerAdmin.ViewModel.Nfc;
using DeviceManagerAdmin.ViewModel.Nfc.CustomFrame;
using DeviceManagerAdmin.ViewModel.Nfc.Custom;
using DeviceManagerAdmin.ViewModel.Nfc.Datalogger;
using DeviceManagerAdmin.ViewModel.Nfc.Helper;
using DeviceManagerAdmin.ViewModel.Nfc.Raw;

namespace DeviceManagerAdmin.ViewModel.Base
{
    public class Locator
    {
        /// <summary>
        /// Creating this instance runs the constructor, so the built-in registrations exist before
        /// anyone can call Register or Build on it.
        /// </summary>
        public static Locator Instance { get; } = new Locator();

        /// <summary>
        /// Stays null until Build runs, so calling Resolve before Build dereferences null and
        /// throws.
        /// </summary>
        private IContainer container;
        /// <summary>
        /// Holds registrations only; they reach a container when Build is called.
        /// </summary>
        private ContainerBuilder containerBuilder;

        public Locator()
        {
            containerBuilder = new ContainerBuilder();

            // ViewModelBase resolves these five interfaces in its constructor, so dropping one of
            // these lines makes every view model construction throw once the container is built.
            containerBuilder.RegisterType<DialogService>().As<IDialogService>();
            containerBuilder.RegisterType<NavigationService>().As<INavigationService>();
            containerBuilder.RegisterType<BluetoothService>().As<IBluetoothService>();
            containerBuilder.RegisterType<PreferenceService>().As<IPreferenceService>();
            containerBuilder.RegisterType<StorageService>().As<IStorageService>();
            
            // View models are registered as themselves, with no interface, so callers resolve them
            // by concrete type, for example Resolve<ChartViewModel>() or
            // Resolve(typeof(ChartViewModel)).
            containerBuilder.RegisterType<MainViewModel>();
            containerBuilder.RegisterType<MainNfcViewModel>();
            containerBuilder.RegisterType<ContainerNfcViewModel>();
            containerBuilder.RegisterType<RawViewModel>();
            containerBuilder.RegisterType<CustomFrameMainViewModel>();
            containerBuilder.RegisterType<BluetoothViewModel>();
            containerBuilder.RegisterType<AdvertisingViewModel>();
            containerBuilder.RegisterType<ChartViewModel>();
            containerBuilder.RegisterType<ConnectViewModel>();
            containerBuilder.RegisterType<DataloggerViewModel>();
            containerBuilder.RegisterType<StartDataloggerViewModel>();
            containerBuilder.RegisterType<CalibrationResulViewModel>();
            containerBuilder.RegisterType<CoefficientsViewModel>();
            containerBuilder.RegisterType<HelperViewModel>();
            containerBuilder.RegisterType<ParamsHelpViewModel>();
            containerBuilder.RegisterType<AboutViewModel>();
            containerBuilder.RegisterType<LoraSensorViewModel>();
            containerBuilder.RegisterType<FileListViewModel>();
            containerBuilder.RegisterType<ViewFileViewModel>();
            containerBuilder.RegisterType<FavoriteViewModel>();
            containerBuilder.RegisterType<CustomFrameOptionsViewModel>();
            containerBuilder.RegisterType<DataloggerNfcViewModel>();
            containerBuilder.RegisterType<ConfigCoeffViewModel>();
            containerBuilder.RegisterType<ConfigSecurityViewModel>();
        }

        public T Resolve<T>()
        {
            return container.Resolve<T>();
        }

        public object Resolve(Type type)
        {
            return container.Resolve(type);
        }

        /// <summary>
        /// The generic constraint requires TImplementation to implement or derive from TInterface,
        /// and the mapping only takes effect if this runs before Build.
        /// </summary>
        public void Register<TInterface, TImplementation>() where TImplementation : TInterface
        {
            containerBuilder.RegisterType<TImplementation>().As<TInterface>();
        }

        public void Register<T>() where T : class
        {
            containerBuilder.RegisterType<T>();
        }

        /// <summary>
        /// Call this after the last Register and before the first view model is created, because
        /// ViewModelBase resolves its services while it is being constructed.
        /// </summary>
        public void Build()
        {
            container = containerBuilder.Build();
        }
    }
}
