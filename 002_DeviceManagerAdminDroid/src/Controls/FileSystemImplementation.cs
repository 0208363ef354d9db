/*
 * Implements the shared IFileSystem contract on Android by returning the path of the app's own
 * external files directory.
 */
using Xamarin.Forms;

using DeviceManagerAdmin.Droid.Controls;
using DeviceManagerAdmin.Controls;

namespace DeviceManagerAdmin.Droid.Controls
{
    public class FileSystemImplementation : DeviceManagerAdmin.Controls.IFileSystem
    {
        public string GetExternalStorage()
        {
            // The application-wide context is used, so no activity instance is needed.
            Android.Content.Context ctx = Android.App.Application.Context;
            Java.IO.File legacyFilesDir = ctx.GetExternalFilesDir("");

            return legacyFilesDir.Path;
        }
    }
}
