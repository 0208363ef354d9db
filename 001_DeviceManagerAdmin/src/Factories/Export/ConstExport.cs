/*
 * Holds the literal labels and separators for the text export, grouped under section headers.
 * ExportCsv builds each general line as a label, CSV_DELIM, a value and CR_RETURN, so the label
 * lands in the first cell and the value in the second.
 */
namespace DeviceManagerAdmin.Factories.Export
{
    public class ConstExport
    {
        /// <summary>
        /// Line ends are a bare line feed, not a carriage-return pair, so each row of the CSV text
        /// ends with a single newline.
        /// </summary>
        public const string CR_RETURN                   = "\n";
        /// <summary>
        /// Cells are split by a semicolon rather than a comma, so a reader must use the same
        /// delimiter to see separate columns.
        /// </summary>
        public const string CSV_DELIM                   = ";";
        public const string HEADER_GENERAL              = "General";
        public const string EXPORT_DATE                 = "Export Date : ";
        public const string EXPORT_HOUR                 = "Export Hour : ";
        /// <summary>
        /// ExportCsv fills this row with the Bluetooth tag name, not with a file path.
        /// </summary>
        public const string EXPORT_FILE                 = "Export File Name : ";

        public const string HEADER_SUMMARY              = "Summary";
        public const string SUMMARY_TAG_NAME            = "Tag  Name : ";
        public const string SUMMARY_FIRM                = "Firmware : ";
        public const string SUMMARY_OPTFIRM             = "Firmware Option : ";
        public const string SUMMARY_HARDWARE            = "Hardware : ";
        public const string SUMMARY_PRODUCT             = "Produit : ";
        public const string SUMMARY_LED                 = "LED Option : ";
        public const string SUMMARY_BUZZ                = "BUZZ Option : ";
        public const string SUMMARY_START_DATALOG       = "Start Date Datalogger : ";
        public const string SUMMARY_CALIB_STATE         = "State Calibration : ";
        public const string SUMMARY_COEF                = "Coeff. Calibration : ";

        public const string HEADER_CALIB        ="Calibration";
        public const string CALIB_DATE         = "Calibration Date : ";
        public const string CALIB_NB           = "Calibration Measures : ";
        public const string CALIB_DATA         = "Calibration Values : ";

        public const string HEADER_DATALOGGER       = "Datalogger";
        public const string DATALOGGER_MAC          = "Mac Address : ";
        public const string DATALOGGER_DATA         = "Datalogger Values : ";



    }
}
