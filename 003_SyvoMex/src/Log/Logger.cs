using SyvoMex.Log;
using SyvoMex.Tools;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;


namespace SyvoMex.Log
{
    /// <summary>
    /// Keeps log items in memory, dropping the oldest beyond MAX_LOGGER_INPUT, or, in auto flush
    /// mode, appends each item straight to a file. One mutex guards the item list.
    /// </summary>
    public class Logger
    {
        public event NewLogItemAddedEventHandler evNewLogItemAdded;

        /// <summary>
        /// Once the list exceeds this count the oldest item is removed, so at most 4000 items stay
        /// in memory.
        /// </summary>
        private const int MAX_LOGGER_INPUT = 4000; 

        string m_ProjectName = string.Empty;
        /// <summary>
        /// Name of the current project or the module in which the Logger instance has been created
        /// </summary>
        public string ProjectName
        {
            get { return m_ProjectName; }
            set { m_ProjectName = value; }
        }

        string m_ExportFileName = string.Empty;
        /// <summary>
        /// Name (with full path) of the file to which the logger content will be saved 
        /// </summary>
        public string ExportFileName
        {
            get { return m_ExportFileName; }
            set { m_ExportFileName = value; }
        }

        List<LogItem> m_Items = new List<LogItem>();
        /// <summary>
        /// List of log-items
        /// </summary>
        public List<LogItem> Items
        {
            get { return m_Items; }
        }

        /// <summary>
        /// Mutex for internal synchronization
        /// </summary>
        System.Threading.Mutex m_Mutex = new Mutex();

        /// <summary>
        /// The path that will be used along flush if the autoflush is enable
        /// </summary>
        private string m_AutoFlushPath = string.Empty;

        public Logger() {}

        public Logger(string exportFileName)
        {
            m_ExportFileName = exportFileName;
        }

        /// <summary>
        /// Add the provided log-item
        /// </summary>
        /// <param name="item"></param>
        public void add(LogItem item)
        {
            if (m_Mutex.WaitOne())
            {
                // auto flush mode is enabled
                if (!string.IsNullOrEmpty(m_AutoFlushPath))
                {
                    // In auto flush mode items never enter m_Items, so getLastItems and flush do
                    // not see anything logged during that period.
                    try
                    {
                        File.AppendAllText(m_AutoFlushPath, item.getLine());
                        File.AppendAllText(m_AutoFlushPath, Environment.NewLine);
                    }
                    catch
                    {
                        // The mutex is held when the append fails, so later calls must not wait on it.
                        m_Mutex.ReleaseMutex();
                        throw;
                    }
                }
                else
                {
                    // normal mode
                    m_Items.Add(item);
                    if (m_Items.Count > MAX_LOGGER_INPUT)
                    {
                        m_Items.RemoveAt(0);
                    }
                }

                // Subscribers run while the mutex is held. The same thread may log again because
                // Mutex allows re-entry by its owner, but another thread would wait.
                evNewLogItemAdded?.Invoke(this, item);

                m_Mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Create log-item from provided exception and add it 
        /// </summary>
        /// <param name="ex"></param>
        public void add(Exception ex)
        {           
            add(new LogItem(ex));
        }

        /// <summary>
        /// Delete all log-items
        /// </summary>
        public void clear()
        {
            if (m_Mutex.WaitOne())
            {
                m_Items.Clear();
                m_Mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Return all log-items from memory plus from file
        /// </summary>
        /// <returns></returns>
        public List<LogItem> getAll()
        {
            List<LogItem> list = new List<LogItem>();

            //Add array from memory
            if (m_Mutex.WaitOne())
            {
                list.AddRange(m_Items);
                m_Mutex.ReleaseMutex();
            }

            //Add array from file
            if (File.Exists(ExportFileName))
            {
                // Only lines with at least two tab fields parse, so stack trace and inner
                // exception lines (which start with a tab) are skipped and file items come back
                // without them.
                string[] lines = File.ReadAllLines(ExportFileName);
                foreach (string line in lines)
                {
                    LogItem item;
                    if (LogItem.TryParse(line, out item))
                    {
                        list.Add(item);
                    }
                }
            }

            // Merges memory and file items chronologically; OrderBy is stable, so items with equal
            // dates keep memory-first order.
            list = list.OrderBy(item => item.Logdate).ToList();

            return list;
        }

        public List<LogItem> getLastItems( int last_number_desired,  EnuLogLevel level)
        {
            List<LogItem> list = new List<LogItem>();
            int count = 0;

            if (m_Mutex.WaitOne())
            {
                // Walks from newest to oldest, so the result is newest first. Copies are returned
                // so callers cannot change stored items.
                for( int counter = m_Items.Count - 1; counter >= 0 && count < last_number_desired; counter-- )
                {
                    LogItem item = m_Items[counter];                    
                    // level acts as a flag mask: an item is kept only when all bits of its level
                    // are set in level.
                    if (level.HasFlag(item.Level))
                    {
                        list.Add(new LogItem(item));
                        count ++;
                    }
                    //limit the size 
                    if (count >= last_number_desired)
                        break;
                }

                m_Mutex.ReleaseMutex();
            }

            return list;
        }

        public List<LogItem> getLastItems(int last_number_desired)
        {
                return getLastItems(last_number_desired, EnuLogLevel.All);
        }

        public List<LogItem> getLastItems(EnuLogLevel level)
        {
            return getLastItems(m_Items.Count, level);
        }
         
        /// <summary>
        /// Append log-items to a file
        /// If the file doesn't exist, a new file will be created
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public bool flush(bool append = false)
        {
            // Returns false without writing when no export file name is set.
            return (!String.IsNullOrEmpty(m_ExportFileName) && flush(this.m_ExportFileName, append));
        }

        public bool flush(EnuLogLevel logLevel, bool append = false)
        {
            return (!String.IsNullOrEmpty(m_ExportFileName) && flush(this.m_ExportFileName, logLevel, append));
        }

        /// <summary>
        /// Writes every in-memory item but, unlike the level overload, leaves them in memory, so
        /// repeated calls with append write them again. Returns true also when nothing was written.
        /// </summary>
        public bool flush(string filepath, bool append = false)
        {
            try
            {
                if (m_Mutex.WaitOne())
                {
                    if (m_Items.Count > 0)
                    {
                        // create folders if they don't exist (a plain file name has none)
                        if (!string.IsNullOrEmpty(Path.GetDirectoryName(filepath)) && !Directory.Exists(Path.GetDirectoryName(filepath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                        }

                        // With append false the file is overwritten.
                        using (StreamWriter swriter = new StreamWriter(filepath, append))
                        {
                            foreach (LogItem item in m_Items)
                            {
                                swriter.WriteLine(item.getLine());
                            }
                        }
                    }

                    m_Mutex.ReleaseMutex();
                }

                return true;
            }
            catch
            {
                // The mutex is held when the write fails, so later add calls must not wait on it.
                m_Mutex.ReleaseMutex();
                return false;
            }
        }

        public bool flush(string filepath, EnuLogLevel logLevel, bool append = false)
        {
            try
            {
                if (m_Mutex.WaitOne())
                {
                    var items = m_Items.FindAll(item => logLevel.HasFlag(item.Level));
                    
                    if (items.Count > 0)
                    {
                        // create folders if they don't exist (a plain file name has none)
                        if (!string.IsNullOrEmpty(Path.GetDirectoryName(filepath)) && !Directory.Exists(Path.GetDirectoryName(filepath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                        }

                        using (StreamWriter swriter = new StreamWriter(filepath, append))
                        {
                            foreach (LogItem item in items)
                            {
                                swriter.WriteLine(item.getLine());
                            }
                        }

                        // Only the written items leave memory; those that logLevel filtered out
                        // stay for a later flush.
                        m_Items.RemoveAll(item => logLevel.HasFlag(item.Level));
                    }
                    
                    m_Mutex.ReleaseMutex();
                }

                return true;
            }
            catch
            {
                // The mutex is held when the write fails, so later add calls must not wait on it.
                m_Mutex.ReleaseMutex();
                return false;
            }
        }


        /// <summary>
        /// Enabling needs a non-empty path, otherwise false is returned and the mode is unchanged.
        /// Disabling returns to in-memory mode; items already in memory stay there.
        /// </summary>
        public bool setAutoFlush(bool state, string logfilepath = "")
        {
            try
            {
                // Activate the autoflush 
                if (state)
                {
                    if (!string.IsNullOrEmpty(logfilepath))
                        m_AutoFlushPath = logfilepath;
                    else
                        return false;
                }
                // File path empty - disabled
                else
                {
                    m_AutoFlushPath = string.Empty;
                }

                return true;
            }
            catch (Exception ex)
            {
                add(ex);
                return false;
            }
        }
    }
}
