/*
 * Holds one log entry (time, level, origin, message, stack trace) and turns it into tab-separated
 * text and back. The Exception constructor follows the inner-exception chain, building one nested
 * item per level, and getLine writes that chain out recursively. TryParse reads back only date,
 * level and message from a single line, so origin, stack trace and nested items are not restored.
 */
using SyvoMex.Log;
using System;
using System.Linq;
using System.Text;


namespace SyvoMex.Log
{
    public class LogItem
    {
        /// <summary>
        /// Set only by the Exception and copy constructors; getLine writes it after this item's own
        /// text.
        /// </summary>
        LogItem innerExceptionItem;                                                         //There can be many nested Exceptions!

        /// <summary>
        /// Creation time by default; TryParse keeps it when the date field does not parse.
        /// </summary>
        DateTime logdate = DateTime.Now;
        public DateTime Logdate
        {
            get { return logdate; }
        }
        /// <summary>
        /// TryParse keeps this default when the level field is not a known EnuLogLevel name.
        /// </summary>
        EnuLogLevel level = EnuLogLevel.Info;

        public EnuLogLevel Level
        {
            get { return level; }
        }
        EnuLogOrigin origin = EnuLogOrigin.Software;

        public EnuLogOrigin Origin
        {
            get { return origin; }
        }
        string message = string.Empty;

        public string Message
        {
            get { return message; }
        }
        string stacktrace = string.Empty;

        public string Stacktrace
        {
            get { return stacktrace; }
        }

        public LogItem() { }

        public LogItem(string value)
        {
            message = value;
        }

        public LogItem(string value, EnuLogLevel level)
        {
            message = value;
            this.level = level;
        }

        public LogItem(string value, EnuLogLevel level, EnuLogOrigin origin)
        {
            message = value;
            this.level = level;
            this.origin = origin;
        }

        /// <summary>
        /// Origin stays Software. StackTrace is null for an exception that was never thrown, which
        /// getLine's IsNullOrEmpty check skips.
        /// </summary>
        public LogItem(Exception ex)
        {
            level = EnuLogLevel.Exception;
            message = ex.Message;
            stacktrace = ex.StackTrace;

            if (ex.InnerException != null)
            {
                innerExceptionItem = new LogItem(ex.InnerException);
            }
        }

        /// <summary>
        /// The nested item is shared by reference, not duplicated.
        /// </summary>
        public LogItem(LogItem item)
        {
            level = item.level;
            origin = item.origin;
            message = item.message;
            stacktrace = item.stacktrace;
            logdate = item.logdate;
            innerExceptionItem = item.innerExceptionItem;
        }

        /// <summary>
        /// Example: level Warning, message "Disk full", no stack trace gives
        /// "&lt;date&gt;\tWarning\tDisk full\t". A stack trace or nested item goes on a following
        /// line that starts with a tab.
        /// </summary>
        public string getLine()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}\t{1}\t{2}\t", this.logdate, this.level, this.message));
            
            if (!string.IsNullOrEmpty(stacktrace))
            {
                sb.Append(Environment.NewLine + "\t" + stacktrace);
            }

            if (innerExceptionItem != null)
            {
                sb.Append(Environment.NewLine + "\t" + innerExceptionItem.getLine());
            }

            return sb.ToString();
        }

        public static bool TryParse(string line, out LogItem item)
        {
            item = null;

            if (string.IsNullOrWhiteSpace(line))
                return false;

            // Empty fields are dropped, so the trailing tab from getLine adds no part. A
            // tab-indented stack trace line usually yields one part and returns false.
            var parties = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

            item = new LogItem();

            if (parties.Length == 1)
                return false;

            // A date or level that fails to parse leaves the default and still returns true.
            if (parties.Length >= 2)
            {
                DateTime dt;
                if (DateTime.TryParse(parties[0], out dt))
                    item.logdate = dt;

                EnuLogLevel level;
                if (Enum.TryParse<EnuLogLevel>(parties[1], out level))
                    item.level = level;
            }

            if (parties.Length >= 3)
                item.message = parties[2];

            return true;
        }
    }
}
