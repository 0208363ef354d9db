/*
 * Names the JSON keys for the export, grouped by section. ExportJson uses the general keys at the
 * top level and day, time and temperature inside each datalogger entry.
 */
namespace DeviceManagerAdmin.Factories.Export
{
    public class JsonExportField
    {
        // General
        public const string FIELD_EXPORT_DATE        = "exportDate";
        public const string FIELD_EXPORT_TIME        = "exportTime";
        public const string FIELD_EXPORT_FILE_NAME   = "exportFileName";

        // Summary
        public const string KEY_SUMMARY         = "summary";
        public const string FIELD_TAG_NAME      = "tagName";
        public const string FIELD_FIRM          = "firmware";
        public const string FIELD_OPTFIRM       = "optFirmware";
        public const string FIELD_HARD          = "hardware";
        public const string FIELD_PRODUCT       = "product";
        public const string FIELD_LED           = "led";
        public const string FIELD_BUZZ          = "buzzer";
        public const string FIELD_START_DATA    = "dateStartDatalogger";
        public const string FIELD_CALIB_STATE   = "calibrationState";
        public const string FIELD_COEFF         = "coeff";

        // Calibration
        public const string KEY_CALIBRATION         = "calibration";
        public const string FIELD_CALIB_DATE        = "dateCalibration";
        public const string FIELD_NB                = "numberValuesCalibration";
        /// <summary>
        /// Although it is listed under calibration, ExportJson also uses this key for the top-level
        /// object that holds the datalogger entries.
        /// </summary>
        public const string FIELD_VALUES            = "values";
        public const string FIELD_TARGET            = "target";
        public const string FIELD_MEASURED          = "measured";

        // Datalogger
        public const string KEY_DATALOGGER  = "datalogger";
        public const string FIELD_DATA_MAC  = "macAddress";
        public const string FIELD_DATE      = "date";
        public const string FIELD_HOUR      = "hour";
        public const string FIELD_GMT       = "gmt";

        /// <summary>
        /// The datalogger reading is written under temperature, so each entry in ExportJson reads
        /// as a temperature value.
        /// </summary>
        public const string FIELD_VALUE     = "temperature";
        public const string FIELD_HUMI      = "humidity";
        public const string FIELD_COUNTER   = "counter";
        public const string FIELD_STATE     = "state";
        public const string FIELD_X_AXIS    = "axisX";
        public const string FIELD_Y_AXIS    = "axisY";
        public const string FIELD_Z_AXIS    = "axisZ";


        /// <summary>
        /// JObject indexing replaces an existing key, so each of these names must differ from the
        /// other keys written to the same entry.
        /// </summary>
        public const string KEY_DAY= "day";
        public const string KEY_TIME= "time";
        public const string KEY_RSSI= "rssi";
        public const string KEY_BATT= "battery";

    }
}
