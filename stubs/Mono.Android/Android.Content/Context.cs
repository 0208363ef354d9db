// Stands in for Android.Content.Context (Mono.Android): only the app's external files folder.
using System.IO;

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// The folder for files of the given type ("" or null: the root), created when missing;
        /// null when external storage is unmounted.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            string root = Android.App.Application.ExternalFilesPath;
            if (root == null)
            {
                return null;
            }

            string path = string.IsNullOrEmpty(type) ? root : Path.Combine(root, type);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}
