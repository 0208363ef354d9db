/*
 * Joins every file name to a single root folder, so writes, reads and listings all use one
 * directory. The root is fetched from the platform service on each access.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeviceManagerAdmin.Controls;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Service.Storage
{
    /// <summary>
    /// Files written by local export, under the storage root that the platform's IFileSystem gives.
    /// </summary>
    public class StorageService : IStorageService
    {
        /// <summary>
        /// DependencyService.Get returns null when no IFileSystem is registered, and this line then
        /// throws.
        /// </summary>
        private string Root => DependencyService.Get<IFileSystem>().GetExternalStorage();

        public string GetFilePath(string fileName)
        {
            return Path.Combine(Root, fileName);
        }

        public void WriteFile(string fileName, string data)
        {
            // WriteAllText replaces any existing file that has the same name.
            File.WriteAllText(GetFilePath(fileName), data);
        }

        public string ReadFile(string fileName)
        {
            return File.ReadAllText(GetFilePath(fileName));
        }

        public List<string> getAllFileInPath()
        {
            // Returns full paths, not bare names, sorted by the current culture's string order.
            return Directory.GetFiles(Root).OrderBy(f => f).ToList();
        }
    }
}
