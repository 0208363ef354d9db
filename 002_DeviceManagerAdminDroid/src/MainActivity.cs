/*
 * Starts the Android host. It initialises Essentials and Forms, registers the platform services,
 * attaches a headless NfcFragment and turns on NFC reader mode with that fragment as the callback,
 * all before loading the shared App. Tags that arrive by intent are passed to the shared code over
 * MessagingCenter.
 */
using Android.App;
using Android.Content;
using Android.Nfc;
using Android.OS;
using Xamarin.Forms;
using DeviceManagerAdmin.Droid.Controls;
using DeviceManagerAdmin.Droid.Service;

namespace DeviceManagerAdmin.Droid
{
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // These are registered before LoadApplication, so lookups made by the shared code find
            // them.
            DependencyService.Register<NfcService>();
            DependencyService.Register<FileSystemImplementation>();

            // The fragment reads and writes every tag the reader mode discovers.
            var nfcFragment = new NfcFragment();
            SupportFragmentManager.BeginTransaction().Add(nfcFragment, nameof(NfcFragment)).Commit();
            // The null-conditional skips reader mode on a device with no NFC adapter.
            // SkipNdefCheck hands raw NFC-A tags to the fragment without an NDEF check by the
            // platform.
            NfcAdapter.GetDefaultAdapter(this)?.EnableReaderMode(this, nfcFragment, NfcReaderFlags.NfcA | NfcReaderFlags.SkipNdefCheck, null);

            LoadApplication(new App());
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Tags that come by intent go to the fragment as NEW_INTENT.
            if (intent.GetParcelableExtra(NfcAdapter.ExtraTag) is Tag tag)
            {
                // The cast needs Application.Current to be the App loaded in OnCreate.
                MessagingCenter.Send((App)Xamarin.Forms.Application.Current, "NEW_INTENT", tag);
            }
        }
    }
}
