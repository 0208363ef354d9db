/*
 * Static path helpers that normalize separators, take a path's parent folder or last segment, and
 * copy a folder tree. The parent lookup, the last-segment split and the copy catch errors and
 * return an empty string or false.
 */
using System;
using System.IO;

namespace SyvoMex.Tools.Directories
{
    /// <summary>
    /// Cette classe permet de gérer des fonctions communes sur les dossiers.
    /// 
    /// Ex: Formatage des séparateurs de dossier (/ \\ ou \)
    /// </summary>
    public class DirectoryTools
    {
        public static string FormatFolderSeparator(string filepath)
        {
            // Both slashes become the platform separator, so "a/b\c" gives "a\b\c" on Windows and
            // "a/b/c" on Linux.
            filepath = filepath.Replace('/', Path.DirectorySeparatorChar);
            filepath = filepath.Replace('\\', Path.DirectorySeparatorChar);

            return filepath;
        }

        public static string getFolderSeparator() { return $"{Path.DirectorySeparatorChar}"; }

        public static string getParentFolder(string path)
        {
            if (path == null) { return string.Empty; }
            if (path.Equals(string.Empty)) { return string.Empty; }

            try
            {
                // GetParent gives null for a root such as "C:\", so FullName throws and the catch
                // returns an empty string.
                return Directory.GetParent(path).FullName;
            }
            catch { return string.Empty; }
        }


        public static string getLastFolderName(string path)
        {
            // A null path throws here, before the try.
            if (path.Equals(string.Empty))
                return string.Empty;
            
            string formattedPath = string.Empty;
            
            try
            {
                formattedPath = path.Replace('\\', '/');
                // The text after the last slash of either kind is returned: "a\b/c" gives "c", and
                // a trailing slash as in "a/b/" gives an empty string.
                string[] folder = formattedPath.Split('/');
                if (folder.Length > 0)
                    formattedPath = folder[folder.Length - 1];
            }
            catch
            {
                return string.Empty;
            }
            return formattedPath;
        }
        public static bool copy(string SourcePath, string DestinationPath)
        {
            try
            {
                // Folders are created before files so each destination folder exists. Each
                // destination path swaps the SourcePath text for DestinationPath, and existing
                // files are overwritten.
                foreach (string dirPath in Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));

                foreach (string newPath in Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories))
                    File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);

                // On any failure the result is false, and whatever was copied before it stays on
                // disk.
                return true;
            }
            catch { return false; }
        }

        public static string cleanWindowsFilePath(string input)
        {
            return input.Replace("/", @"\");
        }
    }
}
