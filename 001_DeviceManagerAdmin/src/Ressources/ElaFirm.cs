/*
 * Holds shared string constants: the command texts and a list of four firmware version strings.
 * All of them are public static fields without readonly, so any code can reassign them.
 */
using System.Collections.Generic;

namespace DeviceManagerAdmin.Ressources
{
    public static class ElaCommands
    {
        public static string FW_VERS = "FW_VERS";
        public static string DIAG_HW = "DIAG_HW";
        public static string DIAG_FORMATS = "DIAG_FORMATS";
        public static string HW_VERS = "HW_VERS";
        public static string GET_BATT_VOLTAGE = "GET_BATT_VOLTAGE";
        public static string LOG_DL = "LOG_DL";
        /// <summary>
        /// From here to READ_CALIB_COEFF the values end in a space, unlike the bare commands above
        /// and LOG_RST below, so text appended directly follows a separator.
        /// </summary>
        public static string READ_DATA = "READ_DATA ";
        public static string DATALOGGER_START = "DATALOGGER_START ";
        public static string DATALOGGER_STOP = "DATALOGGER_STOP ";
        public static string READ_CALIB_EN = "READ_CALIB_EN ";
        public static string SET_CALIB_EN = "SET_CALIB_EN ";
        public static string READ_REPORT_VAL = "READ_REPORT_VAL ";
        public static string READ_CALIB_COEFF = "READ_CALIB_COEF ";
        public static string LOG_RST = "LOG_RST";

    }
    public static class ElaFirm
    {
        /// <summary>
        /// Holds exactly four dotted version strings, and the list itself is mutable at run time.
        /// </summary>
        public static List<string> BLE_ACC_INT = new List<string>(){"2.2.0",
                "3.0.0",
                "3.0.1",
                "3.0.2" };
    }
    
}
