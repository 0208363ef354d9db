using System;
using System.Collections.Generic;
using System.Globalization;
using DeviceManagerAdmin.FactoriesBle.enums;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Ressources;
using DeviceManagerAdmin.Service;

namespace DeviceManagerAdmin.FactoriesBle
{
    /// <summary>
    /// Reads what a connected tag answers, in ASCII notifications on RX, to the command last sent
    /// (DataService.LastCommandSend). The answer grammar:
    ///
    /// Answers read by parseTagAnswer are entries KEY=VALUE, each ended by ';' (spaces and line ends
    /// around an entry are ignored). A notification may hold several entries or part of one: the
    /// part not yet ended waits for the next notification, and Clear (before each command) drops
    /// it. An answer that a page waits for before sending on (FW_VERS and the diagnostics) comes in
    /// one notification.
    ///   command                       answer                           fills
    ///   FW_VERS                       VERS=version[,option];           FirmwareVersion, Option ("" without one; holding "12830" for an EN12830 logger)
    ///   HW_VERS                       HW=hardware;                     Hardware
    ///   DIAG_HW                       LED=0|1;BUZZ=0|1;                Led, Buzz
    ///   DIAG_FORMATS                  CUR=format;TAG=format;           CurrentFormat, TagFormat
    ///   GET_BATT_VOLTAGE              BATT=mV;                         Battery ("3012 mV" for BATT=3012;)
    ///   READ_CALIB_EN pwd             CALIB=0|1;                       IsCalibration
    ///   SET_CALIB_EN pwd 0|1          CALIB=0|1; (state now) or BAD_PWD
    ///   READ_CALIB_COEF pwd           A=a;B=b;C=c;                     CoeffA, CoeffB, CoeffC
    ///   READ_REPORT_VAL pwd           infos=date,n;                    CalibrationReport["infos"] = { date: n }
    ///                                 TargetValN:target=measure;       CalibrationReport["TargetValN:"] = { target: measure }, N = 1..n
    ///   LOG_RST                       OK
    ///
    /// Statuses (getDataloggerStatus) are a word alone: OK, NOT_STARTED or BAD_PWD.
    ///   DATALOGGER_START pwd dd/MM/yyyy HH:mm:ss gmt     OK, or anything else when it failed
    ///   DATALOGGER_STOP pwd                              OK, NOT_STARTED (already stopped), or anything else when it failed
    ///
    /// Logs come one line a notification, read on their own (a row is dd/MM/yyyy HH:mm:ss value):
    ///   LOG_DL                        LOG_START [count]                the header (isFirstData)
    ///                                 rows
    ///                                 LOG_END                          the end of the download (isLastData)
    ///                                 any other line (NO_DATA)         no log data
    ///   READ_DATA pwd                 BAD_PWD or NOT_STARTED, or header lines, rows and a last line
    ///                                 ending in LOG_END (a row may come before it); every line is kept
    ///                                 in RawReport, the EN12830 report
    /// </summary>
    public class FactoryAnswer
    {
        private const string LOG_START = "LOG_START";
        private const string LOG_END = "LOG_END";

        private static FactoryAnswer instance;

        /// <summary>
        /// The part of an answer not yet ended by ';'.
        /// </summary>
        private string pending = string.Empty;

        public static FactoryAnswer getInstance()
        {
            if (instance == null)
            {
                instance = new FactoryAnswer();
            }
            return instance;
        }

        public void Clear()
        {
            pending = string.Empty;
        }

        public void parseTagAnswer(string answer)
        {
            string text = pending + answer;
            int end = text.LastIndexOf(';');
            pending = text.Substring(end + 1);
            if (end < 0)
            {
                return;
            }
            string command = DataService.getInstance().LastCommandSend.Split(' ')[0];
            foreach (string entry in text.Substring(0, end).Split(';'))
            {
                int equal = entry.IndexOf('=');
                if (equal > 0)
                {
                    parseEntry(command, entry.Substring(0, equal).Trim(), entry.Substring(equal + 1).Trim());
                }
            }
        }

        private void parseEntry(string command, string key, string value)
        {
            ConnectedOptions options = DataService.getInstance().BluetoothTag.ConnectedOptions;
            DataloggerEn12830 en12830 = DataService.getInstance().BluetoothTag.DataloggerEn12830;

            if (command == ElaCommands.FW_VERS && key == "VERS")
            {
                string[] parts = value.Split(new[] { ',' }, 2);
                options.FirmwareVersion = parts[0];
                options.Option = parts.Length > 1 ? parts[1] : string.Empty;
            }
            else if (command == ElaCommands.HW_VERS && key == "HW")
            {
                options.Hardware = value;
            }
            else if (command == ElaCommands.DIAG_HW && key == "LED")
            {
                options.Led = value == "1";
            }
            else if (command == ElaCommands.DIAG_HW && key == "BUZZ")
            {
                options.Buzz = value == "1";
            }
            else if (command == ElaCommands.DIAG_FORMATS && key == "CUR")
            {
                options.CurrentFormat = value;
            }
            else if (command == ElaCommands.DIAG_FORMATS && key == "TAG")
            {
                options.TagFormat = value;
            }
            else if (command == ElaCommands.GET_BATT_VOLTAGE && key == "BATT")
            {
                options.Battery = value + " mV";
            }
            else if ((command == ElaCommands.READ_CALIB_EN.Trim() || command == ElaCommands.SET_CALIB_EN.Trim()) && key == "CALIB")
            {
                en12830.IsCalibration = value == "1";
            }
            else if (command == ElaCommands.READ_CALIB_COEFF.Trim() && key == "A")
            {
                en12830.CoeffA = value;
            }
            else if (command == ElaCommands.READ_CALIB_COEFF.Trim() && key == "B")
            {
                en12830.CoeffB = value;
            }
            else if (command == ElaCommands.READ_CALIB_COEFF.Trim() && key == "C")
            {
                en12830.CoeffC = value;
            }
            else if (command == ElaCommands.READ_REPORT_VAL.Trim() && key == "infos")
            {
                string[] parts = value.Split(',');
                en12830.CalibrationReport["infos"] = new Dictionary<string, string> { { parts[0], parts[1] } };
            }
            else if (command == ElaCommands.READ_REPORT_VAL.Trim() && key.StartsWith("TargetVal"))
            {
                int colon = key.IndexOf(':');
                en12830.CalibrationReport[key.Substring(0, colon + 1)] = new Dictionary<string, string> { { key.Substring(colon + 1), value } };
            }
        }

        public eDataloggerState getDataloggerStatus(string answer)
        {
            switch (answer.Trim())
            {
                case "OK":
                    return eDataloggerState.SUCESS;
                case "NOT_STARTED":
                    return eDataloggerState.NOT_STATED;
                case "BAD_PWD":
                    return eDataloggerState.BAD_PWD;
                default:
                    return eDataloggerState.UNKNOWN;
            }
        }

        public bool isFirstData(string answer)
        {
            return answer.Trim().StartsWith(LOG_START);
        }

        public bool isLastData(string answer)
        {
            return answer.Trim().EndsWith(LOG_END);
        }

        /// <summary>
        /// A row of the log, or null for a line that is none; en12830 keeps the line in RawReport.
        /// </summary>
        public ItemDatalogger parseDatalogger(string line, bool en12830)
        {
            if (en12830)
            {
                DataService.getInstance().BluetoothTag.DataloggerEn12830.RawReport += line.Trim() + "\n";
            }
            string[] parts = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3 || !DateTime.TryParseExact(parts[0] + " " + parts[1], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                return null;
            }
            return new ItemDatalogger { Day = parts[0], Time = parts[1], Value = parts[2] };
        }
    }
}
