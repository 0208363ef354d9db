using SyvoMex.Model.Themes;
using System.IO;
using System.Text.Json;

namespace SyvoMex.Tools.Files
{
#pragma warning disable CS1591
    public class FileUserTheme
    {
        /// <summary>
        /// Nom du fichier par défaut pour le parsing des theme en Json.
        /// </summary>
        public static readonly string DEFAULT_USER_THEME_FILE = "usertheme.quadelor";

        /// <summary>
        /// Extension du fichier pour le parsing des theme en Json.
        /// </summary>
        public static readonly string USER_THEME_FILE_EXTENSION = "quadelor";

        /// <summary>
        /// Permet de charger un fichier theme utilisateur.
        /// 
        /// Le format de ficher utilisé, est le suivant : json
        /// 
        /// </summary>
        /// <param name="filepath">Fichier à charger</param>
        /// <returns>Retourne le UserTheme chargé</returns>
        public static UserTheme loadUserTheme(string filepath)
        {
            // A default theme is returned when the path is empty, the file is missing or the JSON
            // cannot be deserialized.
            UserTheme theme = new UserTheme();
            if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
            {
                // Reading happens outside the try, so I/O errors while reading still reach the
                // caller.
                string filecontent = File.ReadAllText(filepath);

                try
                {
                    //Récupération via le convertisseur json
                    theme = JsonSerializer.Deserialize<UserTheme>(filecontent);
                }
                catch { }
            }
            return theme;
        }

        /// <summary>
        /// Permet de sauver un fichier theme utilisateur.
        /// 
        /// Le format de ficher utilisé, est le suivant : json
        /// 
        /// </summary>
        /// <param name="filepath">Fichier à sauvegarder</param>
        /// <param name="theme">Theme utilisateur à sauvegarder</param>
        /// <returns>Vrai si succès</returns>
        public static bool saveUserTheme(string filepath, UserTheme theme)
        {
            // Only an empty or null path gives false; serialization and write errors are thrown to
            // the caller.
            if (string.IsNullOrEmpty(filepath)) { return false; }

            string filecontent = string.Empty;

            filecontent = JsonSerializer.Serialize<UserTheme>(theme);

            // Overwrites any existing file.
            File.WriteAllText(filepath, filecontent);

            return true;
        }

    }
}
