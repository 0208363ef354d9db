// Stands in for Android.App.Application (Mono.Android): the app's own context, whose external
// files folder is a real folder under ExternalFilesPath.
using System.IO;
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        public static Context Context { get; } = new Application();

        /// <summary>
        /// Folder that GetExternalFilesDir hands out; null stands for unmounted external storage.
        /// </summary>
        public static string ExternalFilesPath { get; set; } = Path.Combine(Path.GetTempPath(), "android-app-data", "files");
    }
}
