/*
 * Keeps one Logger per string key, each writing to "<key>.log" in a logs folder, behind a single
 * lazily created shared instance. Callers add items through AddLog or the LogMessage, LogEnter,
 * LogLeave and LogException helpers, which tag messages with class and method names. FlushLogger
 * first calls ManageLogsStorage to bring the folder under its size limit by zipping, or else
 * deleting, the oldest files. It then appends the logger's matching items to its file and drops
 * the logger from the dictionary. Most failures are written to LoggerHandler's logger instead of
 * being thrown.
 */
using SyvoMex.Error;
using SyvoMex.Log;
using SyvoMex.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SyvoMex.Log
{
    public class MultiLoggerHandler
    {
        private string m_LogsFolder;

        private double m_LogsFolderMaxSize = 64000000; // a little less than 64 MB in Bytes

        /// <summary>
        /// Serializes AddLog with FlushLogger's flush-and-remove, so no item reaches a logger
        /// between its flush and its removal.
        /// </summary>
        private static readonly object m_LogLock = new object();

        private static MultiLoggerHandler m_Instance = null;
        private static readonly object m_SingletonLock = new object();

        /// <summary>
        /// GetOrAdd may run the factory more than once for a key under concurrent calls, but only
        /// one Logger is stored and returned.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<string, Logger> m_Loggers =
            new System.Collections.Concurrent.ConcurrentDictionary<string, Logger>();

        /// <summary>
        /// Every access takes the lock; the first one also runs the constructor.
        /// </summary>
        public static MultiLoggerHandler Instance 
        {
            get
            {
                lock (m_SingletonLock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new MultiLoggerHandler();
                    }
                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// The default folder is "log" under JALNOTORFileSystem.getHome(). The handler echoes every
        /// item added to LoggerHandler's logger to the console.
        /// </summary>
        private MultiLoggerHandler() 
        {
            m_LogsFolder = Path.Combine(JALNOTORFileSystem.getHome(), "log");

            LoggerHandler.getInstance().Logger.evNewLogItemAdded += (object sender, LogItem log) =>
            { Console.WriteLine(log.getLine()); };
        }

        /// <summary>
        /// Sets the log folder to be used by the logger
        /// </summary>
        /// <param name="logsFolder">Folder containg logs</param>
        public void SetLogsFolder(string logsFolder)
        {
            // The folder is created before assignment, so m_LogsFolder changes only when creation
            // succeeds. Loggers that already exist keep the file path they were created with.
            try
            {
                if (!Directory.Exists(logsFolder))
                {
                    Directory.CreateDirectory(logsFolder);
                }
                m_LogsFolder = logsFolder;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the max size (in bytes) of the folder containing logs
        /// </summary>
        /// <param name="maxSizeBytes">Max folder size to check</param>
        public void SetLogsFolderMaxSize(long maxSizeBytes)
        {
            // Compared against GetDirectorySize in ManageLogsStorage.
            m_LogsFolderMaxSize = maxSizeBytes;
        }

        /// <summary>
        /// An empty key throws inside the try, is logged, and gives null. autoFlush only applies
        /// when the logger is created; an existing logger is returned unchanged.
        /// </summary>
        public Logger GetLogger(string loggerKey, bool autoFlush = false)
        {
            try
            {
                if (string.IsNullOrEmpty(loggerKey))
                {
                    throw new ArgumentNullException(nameof(loggerKey), "Logger key is null or empty");
                }

                return m_Loggers.GetOrAdd(loggerKey, key =>
                {
                    // Example: key "orders" gives "<logs folder>/orders.log", using the folder set
                    // at creation time.
                    string logFilePath = Path.Combine(m_LogsFolder, key + ".log");
                    Logger logger = new Logger(logFilePath);
                    if(autoFlush)
                    {
                        // With autoflush on, Logger.add appends each item straight to this file
                        // instead of holding it in memory.
                        logger.setAutoFlush(true, logFilePath);
                    }
                    return logger;
                });
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][GetLogger] Exception for process key " + loggerKey, ex)));
                return null;
            }
        }

        /// <summary>
        /// A null logger, from an empty key, is skipped because GetLogger has already logged the
        /// error.
        /// </summary>
        public void AddLog(string loggerKey, LogItem item)
        {
            try
            {
                lock (m_LogLock)
                {
                    var logger = GetLogger(loggerKey);
                    if (logger != null)
                    {
                        logger.add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][AddLog] Exception for process key " + loggerKey, ex)));
            }
        }

        /// <summary>
        /// flush(level, true) appends to the file and removes only the written items from memory.
        /// </summary>
        public void FlushLogger(string loggerKey, EnuLogLevel level = EnuLogLevel.All)
        {
            try
            {
                var logger = GetLogger(loggerKey);
                if (logger != null)
                {
                    lock (m_LogLock)
                    {
                        if (ManageLogsStorage())
                        {
                            logger.flush(level, true);
                        }

                        // The next GetLogger call for this key creates a fresh logger; since
                        // flushing uses append, earlier file content is kept. Only this logger is
                        // removed, not one created for the key since.
                        ((ICollection<KeyValuePair<string, Logger>>)m_Loggers).Remove(new KeyValuePair<string, Logger>(loggerKey, logger));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][FlushLogger] Exception for process key " + loggerKey, ex)));
            }
        }

        /// <summary>
        /// Debug items are dropped unless debugMode is true; all other levels are always added.
        /// Example: class "Svc", method "Run", message "Started" gives "[Svc][Run] Started".
        /// </summary>
        public void LogMessage(string logKey, string message, string callerClassName, EnuLogLevel level, bool debugMode, 
            [CallerMemberName] string callerMethodName = "")
        {
            if(level != EnuLogLevel.Debug || debugMode)
                AddLog(logKey, new LogItem($"[{callerClassName}][{callerMethodName}] {message}", level));
        }

        /// <summary>
        /// callerMethodName is passed on explicitly so the log shows the outer caller, not
        /// LogEnter.
        /// </summary>
        public void LogEnter(string logKey, string callerClassName, EnuLogLevel level, bool debugMode = false, 
            [CallerMemberName] string callerMethodName = "")
        {
            LogMessage(logKey, "Enter", callerClassName, level, debugMode, callerMethodName);
        }

        public void LogLeave(string logKey, string callerClassName, EnuLogLevel level, bool debugMode = false, 
            [CallerMemberName] string callerMethodName = "")
        {
            LogMessage(logKey, "Leave", callerClassName, level, debugMode, callerMethodName);
        }

        /// <summary>
        /// Example: code 5 gives "Leave with error 5 " followed by the text from
        /// ErrorServiceHandlerBase.getErrorMessage.
        /// </summary>
        public void LogLeaveWithError(string logKey, uint errorCode, string callerClassName, EnuLogLevel level, bool debugMode = false, 
            [CallerMemberName] string callerMethodName = "")
        {
            LogMessage(logKey, $"Leave with error {errorCode} {ErrorServiceHandlerBase.getErrorMessage(errorCode)}", callerClassName, level, debugMode, callerMethodName);
        }

        /// <summary>
        /// The wrapper exception is never thrown, so its item has no stack trace; ex becomes the
        /// nested item with its own trace. There is no Debug filter here.
        /// </summary>
        public void LogException(string logKey, Exception ex, string callerClassName,
            [CallerMemberName] string callerMethodName = "")
        {
            AddLog(logKey, new LogItem(new Exception($"[{callerClassName}][{callerMethodName}] EXCEPTION", ex)));
        }

        /// <summary>
        /// Loops while the folder exceeds the limit: zip the oldest ".log" file, or delete the
        /// oldest file of any kind when nothing can be zipped. It returns false only when neither
        /// step works. Zips do not end in ".log", so they are never zipped again, only deleted.
        /// GetDirectorySize returns -1 on error, which ends the loop with true.
        /// </summary>
        private bool ManageLogsStorage()
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(m_LogsFolder);
                while (GetDirectorySize(dirInfo) > m_LogsFolderMaxSize)
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem($"Logs folder \"{m_LogsFolder}\" is too large: {GetDirectorySize(dirInfo)} bytes (max = {m_LogsFolderMaxSize} bytes)", EnuLogLevel.Info));
                    if (!ZipOldestFile(dirInfo))
                    {
                        if (!DeleteOldestFile(dirInfo))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][HandleLogsStorage] Exception while handling logs storage \"" + m_LogsFolder + "\"", ex)));
                return false;
            }
        }

        private bool ZipOldestFile(DirectoryInfo dirInfo)
        {
            try
            {
                // Searches subfolders too and orders by creation time, so the oldest file comes
                // first.
                var filesToBeZipped = dirInfo.EnumerateFiles("*", SearchOption.AllDirectories)
                    .Where(log => log.Name.EndsWith(".log"))
                    .OrderBy(log => log.CreationTime);

                if (filesToBeZipped.Any())
                {
                    FileInfo fileToBeZipped = filesToBeZipped.First();
                    // The archive goes into the top folder even for a file from a subfolder.
                    // Replace changes every ".log" in the name, for example "app.log" becomes
                    // "app.zip". ZipArchiveMode.Create throws if that zip already exists; the
                    // exception is caught and returns false, and ManageLogsStorage then falls back
                    // to deleting.
                    string zippedFilePath = Path.Combine(m_LogsFolder, fileToBeZipped.Name.Replace(".log", ".zip"));
                    LoggerHandler.getInstance().Logger.add(new LogItem($"Zipping file \"{fileToBeZipped.FullName}\"", EnuLogLevel.Info));

                    using (ZipArchive zip = ZipFile.Open(zippedFilePath, ZipArchiveMode.Create))
                    {
                        zip.CreateEntryFromFile(fileToBeZipped.FullName, fileToBeZipped.Name);
                    }

                    LoggerHandler.getInstance().Logger.add(new LogItem($"Deleting file \"{fileToBeZipped.FullName}\"", EnuLogLevel.Info));
                    // The original is deleted only after the archive has been disposed and
                    // written.
                    File.Delete(fileToBeZipped.FullName);

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][ZipOldestFile] Exception while zipping oldest file of folder \"" + dirInfo.FullName + "\"", ex)));
                return false;
            }
        }

        /// <summary>
        /// Sums file lengths across all subfolders; -1 signals failure.
        /// </summary>
        private long GetDirectorySize(DirectoryInfo dirInfo)
        {
            try
            {
                return dirInfo.EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length);
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][GetDirectorySize] Exception while calculating size of directory \"" + dirInfo.FullName + "\"", ex)));
                return -1;
            }
        }

        /// <summary>
        /// Considers every file, including earlier zips, and picks the oldest by creation time.
        /// </summary>
        private bool DeleteOldestFile(DirectoryInfo dirInfo)
        {
            try
            {
                FileInfo fileToBeDeleted = dirInfo.EnumerateFiles("*", SearchOption.AllDirectories)
                    .OrderBy(log => log.CreationTime).FirstOrDefault();

                if (fileToBeDeleted != null)
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem("[LoggerController][DeleteOldestFile] Deleting file \"" + fileToBeDeleted.FullName + "\"", EnuLogLevel.Info));
                    File.Delete(fileToBeDeleted.FullName);
                    return true;
                }
                else
                {
                    LoggerHandler.getInstance().Logger.add(new LogItem("[LoggerController][DeleteOldestFile] No file to delete!", EnuLogLevel.Warning));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(
                    new Exception("[LoggerController][DeleteOldestFile] Exception while deleting oldest file of folder \"" + dirInfo.FullName + "\"", ex)));
                return false;
            }
        }
    }
}
