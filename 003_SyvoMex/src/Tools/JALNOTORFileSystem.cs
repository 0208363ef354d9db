using System;
using System.IO;

namespace SyvoMex.Tools
{
    /// <summary>
    /// Folders of the software on this machine.
    /// </summary>
    public class JALNOTORFileSystem
    {
        /// <summary>
        /// "JALNOTOR" under the user's local application data folder.
        /// </summary>
        public static string getHome()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JALNOTOR");
        }
    }
}
