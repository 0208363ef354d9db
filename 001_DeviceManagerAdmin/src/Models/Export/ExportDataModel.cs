/*
 * Flat bundle of everything written to one export: tag identity, firmware and hardware, LED and
 * buzzer options, calibration state, reference measures and the report rows. Almost every value is
 * text, including the measure count, which CalibReport stores as an int.
 */
using System.Collections.Generic;

namespace DeviceManagerAdmin.Models.Export
{
    public class ExportDataModel
    {
        public string TagName { get; set; }
        public string TagMacAdress { get; set; }
        public string Firmware { get; set; }
        public string OptFirm { get; set; }
        public string Hardware { get; set; }
        public string Produit { get; set; }
        public string LedOption { get; set; }
        public string BuzzOption { get; set; }
        public string StartDateReport { get; set; }
        public string Coeffs { get; set; }
        public string CalibrationState { get; set; }
        public string StateReportCalibration { get; set; }
        public string DateEtalonReport { get; set; }
        public string NbMeasureEtalon { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so rows can be added straight away.
        /// </summary>
        public List<CalibTargetMeasure> ListEtalonMeasures { get; set; } = new List<CalibTargetMeasure>();
        public List<TableReport> ListReportFull { get; set; } = new List<TableReport>();

        /// <summary>
        /// Name for the exported file; it is never set here.
        /// </summary>
        public string FileName { get; set; }
    }
}
