using System.IO;

namespace SyvoMex.Tools.Files
{
    /// <summary>
    /// Cette classe permet de gérer les fichiers du type:
    ///     - Récupérer la taille du fichier
    /// </summary>
    public class FileTools
    {
        /// <summary>
        /// Throws when the file does not exist, as FileInfo.Length does.
        /// </summary>
        public static long getFileSize(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            return fi.Length;
        }

    }
}
