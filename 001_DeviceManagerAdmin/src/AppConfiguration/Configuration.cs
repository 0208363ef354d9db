/*
 * Holds app-wide settings as public static fields: lists of version strings, export formats and
 * destinations, option lists of string codes, and a language code derived from the current thread
 * culture. The lists are mutable and shared, so a change made by any caller is seen by every
 * other. getAllFilters builds its labels from translated resources on each call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Utils;
using Xamarin.Essentials;

namespace DeviceManagerAdmin.AppConfiguration
{
    public class Configuration
    {
        public static List<string> ALLOWED_EN12830_FIRM = new List<string>() { "2.1.0", "3.0.0", "3.0.2", "3.0.3" };
        public static List<string> QP_ACC_INT = new List<string>() { "1.1.0", "1.1.1" };
        public static List<string> NFC_MENU_400 = new List<string>() { "4.0.0" };
        
        public static string WLE_V100 = "1.0.0";
        public static string WLE_V006 = "0.0.6";
        public static string WLE_V101 = "1.0.1";
        public static string WLE_V102 = "1.0.2";
        public static string WLE_V103 = "1.0.3";

        public static List<string> EXPORT_FORMAT = new List<string>() { "txt", "json", "csv" };
        /// <summary>
        /// Same entries as EXPORT_FORMAT with "EN12830" appended.
        /// </summary>
        public static List<string> EXPORT_FORMAT_EN12830 = new List<string>() { "txt", "json", "csv", "EN12830" };

        public static List<string> EXPORT_TYPE = new List<string>() { "local", "mail" };
        
        /// <summary>
        /// Read afresh each time; only an exact "fr-FR" culture name gives "fr-FR", so "fr-CA" or
        /// "en-GB" both yield "en-US".
        /// </summary>
        public static string lang => Thread.CurrentThread.CurrentCulture.Name.Equals("fr-FR") ? "fr-FR" : "en-US";
        
        public static List<object> WP_101_FORMAT = new List<object>() { "ID", "T", "RHT", "DI", "DO", "AT", "MAG"};
        public static List<object> WP_101_CLASS = new List<object>() { "F9", "FA", "FB", "FC", "FD", "FE", "FF" };
        public static List<object> WP_101_ROLE = new List<object>() { "01", "02", "41", "42" };

        /// <summary>
        /// Returns a new six-entry list per call: the literal "ID" first, then five labels
        /// translated at call time.
        /// </summary>
        public static List<string> getAllFilters()
        {
            List<string> tempFilters = new List<string>();
            tempFilters.Add("ID");
            tempFilters.Add(TranslateExtension.GetLangRessource("CF_TEMP"));
            tempFilters.Add(TranslateExtension.GetLangRessource("FILTER_RH"));
            tempFilters.Add(TranslateExtension.GetLangRessource("FILTER_MAG"));
            tempFilters.Add(TranslateExtension.GetLangRessource("FILTER_MOV"));
            tempFilters.Add(TranslateExtension.GetLangRessource("FILTER_BATTERY"));
            return tempFilters;
        }
    }
}
