/*
 * Enumerates the four export formats: CSV, JSON, TXT and EN12830.
 */
using DeviceManagerAdmin.FactoriesBle.enums;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Factories.Export
{
    public enum eExportFormat
    {
        CSV,
        JSON,
        TXT,
        EN12830
    }
}
