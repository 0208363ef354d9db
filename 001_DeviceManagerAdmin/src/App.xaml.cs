using DeviceManagerAdmin.ViewModel.Base;
using Plugin.BluetoothLE.iOS;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace DeviceManagerAdmin
{
    public partial class App : Application
    {
        static App()
        {
           // Static constructor builds the Locator once, before any App instance or page exists.
           Locator.Instance.Build();
        }

        public App()
        {
            // The toolkit's XAML namespace is known once its Init has run.
            new Xamarin.CommunityToolkit.Initializer.XCTInitCaller().CallInit();
            InitializeComponent();

            MainPage = new NavigationPage(new MainPage());

            // Bluetooth adapter setup runs only on iOS, after the main page is created.
            if (Device.RuntimePlatform.Equals( "iOS"))
                CrossBleAdapteriOS.Init();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
        
    }
}
