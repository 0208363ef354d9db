using System.Globalization;
using DeviceManagerAdmin.MarkupExtension;

namespace DeviceManagerAdmin.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// Reads back the number before the unit of a value that FactoryBluetooth wrote: "21.5°" with
        /// '°' gives 21.5, "-120 mg" with 'm' gives -120. Text that is no number gives 0.
        /// </summary>
        public static float getFormatedFloat(this string value, char unit)
        {
            float.TryParse((value ?? string.Empty).Split(unit)[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float result);
            return result;
        }

        /// <summary>
        /// Upper-case hex on the given number of digits: 110 on 2 gives "6E".
        /// </summary>
        public static string IntToHexString(this int value, int digits)
        {
            return value.ToString("X" + digits);
        }

        public static string GetLangRessource(this string key)
        {
            return TranslateExtension.GetLangRessource(key);
        }
    }
}
