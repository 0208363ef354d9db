/*
 * The same Android lookup under the storage namespace returns the path of the app-specific
 * external files directory.
 */
namespace DeviceManagerAdmin.Droid.Service.Storage
{
    public class FileSystemImplementation : DeviceManagerAdmin.Controls.IFileSystem
    {
        public string GetExternalStorage()
        {
            Android.Content.Context ctx = Android.App.Application.Context;
            Java.IO.File legacyFilesDir = ctx.GetExternalFilesDir("");

            return legacyFilesDir.Path;
        }
    }
}
