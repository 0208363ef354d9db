/*
 * Checks Logger and MultiLoggerHandler. Logger keeps LogItems in memory, raises an event on each
 * add, returns the last items by count and level, and writes to a file by flush or auto-flush.
 * MultiLoggerHandler is a single instance holding one Logger per key; it flushes into a logs
 * folder kept under a size limit. A failed write is checked to leave the logger usable from
 * another thread.
 */
using SyvoMex.Error;
using SyvoMex.Log;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class LoggerTests
    {
        private static string[] Messages(System.Collections.Generic.IEnumerable<LogItem> items) => items.Select(i => i.Message).ToArray();

        [Fact]
        public void Logger_KeepsItems_GivesLastByCountAndLevel_RaisesEvent_AndClears()
        {
            var logger = new Logger();
            LogItem raised = null;
            logger.evNewLogItemAdded += (sender, item) => raised = item;

            logger.add(new LogItem("a", EnuLogLevel.Info));
            logger.add(new LogItem("b", EnuLogLevel.Warning));
            logger.add(new InvalidOperationException("c"));

            Assert.Equal("c", raised.Message);
            Assert.Equal(EnuLogLevel.Exception, raised.Level);
            // getLastItems gives newest first: with a, b and c added, a count of 2 gives c then b.
            Assert.Equal(new[] { "c", "b" }, Messages(logger.getLastItems(2)));
            Assert.Equal(new[] { "b" }, Messages(logger.getLastItems(EnuLogLevel.Warning)));
            // Levels combine as flags: Info | Exception picks c and a, newest first, and the count
            // 5 is more than there are.
            Assert.Equal(new[] { "c", "a" }, Messages(logger.getLastItems(5, EnuLogLevel.Info | EnuLogLevel.Exception)));

            logger.clear();
            Assert.Empty(logger.getLastItems(5));
        }

        [Fact]
        public void Flush_OverwritesOrAppends_ToAPlainFileNameToo_AndByLevelWritesAndDropsOnlyThatLevel()
        {
            var dir = Directory.CreateTempSubdirectory();
            string file = Path.Combine(dir.FullName, "sub", "app.log");
            // A logger with no file name cannot flush.
            Assert.False(new Logger().flush());

            var logger = new Logger(file);
            logger.add(new LogItem("one", EnuLogLevel.Info));
            // The "sub" folder does not exist yet, and flush still succeeds.
            Assert.True(logger.flush());
            // flush(true) appends, so the file holds the line twice; the plain flush after it
            // overwrites and leaves one line. Items stay in memory across each flush.
            Assert.True(logger.flush(true));
            Assert.Equal(2, File.ReadAllLines(file).Length);
            Assert.True(logger.flush());
            Assert.Single(File.ReadAllLines(file));

            logger.add(new LogItem("two", EnuLogLevel.Warning));
            // Flushing by level writes the Warning item and drops it from memory: Items keeps only
            // "one", while getAll returns both, "two" with its level.
            Assert.True(logger.flush(EnuLogLevel.Warning));
            Assert.Equal(new[] { "one" }, Messages(logger.Items));
            var all = logger.getAll();
            Assert.Equal(new[] { "one", "two" }, Messages(all).OrderBy(m => m));
            Assert.Equal(EnuLogLevel.Warning, all.Single(i => i.Message == "two").Level);

            // A bare file name with no folder flushes too; ExportFileName gives the path written.
            var plain = new Logger(Guid.NewGuid().ToString("N") + ".log");
            plain.add(new LogItem("here"));
            Assert.True(plain.flush());
            Assert.Contains("here", File.ReadAllText(plain.ExportFileName));
            File.Delete(plain.ExportFileName);
        }

        [Fact]
        public void FailedFlush_OfEitherOverload_OrFailedAutoFlush_LetsAnotherThreadLogAfter()
        {
            // The file name given is a folder, so both flush overloads return false.
            var logger = new Logger(Directory.CreateTempSubdirectory().FullName);
            logger.add(new LogItem("one", EnuLogLevel.Info));

            Assert.False(logger.flush());
            Assert.False(logger.flush(EnuLogLevel.Info));

            // The add on another task must finish within two seconds; this checks that a failed
            // flush does not keep other threads from logging.
            Assert.True(System.Threading.Tasks.Task.Run(() => logger.add(new LogItem("two", EnuLogLevel.Info))).Wait(2000));

            var auto = new Logger();
            // The folder "none" does not exist, so the add throws an IOException; a clear on
            // another thread must still finish.
            auto.setAutoFlush(true, Path.Combine(Directory.CreateTempSubdirectory().FullName, "none", "auto.log"));
            Assert.ThrowsAny<IOException>(() => auto.add(new LogItem("lost")));
            Assert.True(System.Threading.Tasks.Task.Run(() => auto.clear()).Wait(2000));
        }

        [Fact]
        public void AutoFlush_WritesEachItemToTheFile_AndNeedsAPath()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "auto.log");
            var logger = new Logger();
            // Turning auto-flush on needs a path; without one it returns false.
            Assert.False(logger.setAutoFlush(true));

            Assert.True(logger.setAutoFlush(true, file));
            logger.add(new LogItem("auto", EnuLogLevel.Debug));
            // With auto-flush on, the item goes to the file as a tab-separated line, not to
            // memory; switching it off sends items to memory again.
            Assert.Empty(logger.Items);
            Assert.Contains("\tDebug\tauto\t", File.ReadAllText(file));

            Assert.True(logger.setAutoFlush(false));
            logger.add(new LogItem("memory"));
            Assert.Single(logger.Items);
        }

        [Fact]
        public void LogItem_LineParsesBack_AndExceptionChainSpansLines()
        {
            var item = new LogItem("hello", EnuLogLevel.Warning);
            // A line from getLine parses back to the same message and level, and to the same date
            // compared as a string.
            Assert.True(LogItem.TryParse(item.getLine(), out LogItem parsed));
            Assert.Equal("hello", parsed.Message);
            Assert.Equal(EnuLogLevel.Warning, parsed.Level);
            Assert.Equal(item.Logdate.ToString(), parsed.Logdate.ToString());

            // An inner exception adds a second line that begins with a tab.
            string[] lines = new LogItem(new Exception("outer", new Exception("inner"))).getLine().Split(Environment.NewLine);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("\tException\touter\t", lines[0]);
            Assert.StartsWith("\t", lines[1]);
            Assert.EndsWith("\tException\tinner\t", lines[1]);
        }

        [Theory]
        [InlineData("")]
        [InlineData("\tat Some.Method()")]
        public void LogItem_TryParse_RejectsEmptyAndContinuationLines(string line)
        {
            // TryParse rejects an empty line and one that begins with a tab, like the continuation
            // lines above.
            Assert.False(LogItem.TryParse(line, out _));
        }
    }

    public class MultiLoggerHandlerTests
    {
        /// <summary>
        /// The handler is one shared instance, so each test uses a unique key. The constructor
        /// points it at a fresh folder with a large size limit, which the limit test lowers.
        /// </summary>
        private readonly MultiLoggerHandler m_Handler = MultiLoggerHandler.Instance;
        private readonly string m_Folder = Directory.CreateTempSubdirectory().FullName;

        public MultiLoggerHandlerTests()
        {
            m_Handler.SetLogsFolder(m_Folder);
            m_Handler.SetLogsFolderMaxSize(64000000);
        }

        [Fact]
        public void LoggersByKey_Helpers_AndFlushToTheKeyFile()
        {
            string key = "k" + Guid.NewGuid().ToString("N");
            Logger logger = m_Handler.GetLogger(key);
            Assert.Same(logger, m_Handler.GetLogger(key));
            Assert.Null(m_Handler.GetLogger(""));

            // Each helper prefixes the message with the class and calling method. The Debug
            // message passed with false is dropped, and the leave-with-error message appends code
            // 32 and its text.
            m_Handler.LogEnter(key, "Cls", EnuLogLevel.Info);
            m_Handler.LogMessage(key, "hidden", "Cls", EnuLogLevel.Debug, false);
            m_Handler.LogMessage(key, "shown", "Cls", EnuLogLevel.Debug, true);
            m_Handler.LogLeaveWithError(key, ErrorServiceHandlerBase.ERR_TIME_OUT, "Cls", EnuLogLevel.Warning);
            m_Handler.LogException(key, new Exception("boom"), "Cls");

            string method = nameof(LoggersByKey_Helpers_AndFlushToTheKeyFile);
            Assert.Equal(new[]
            {
                $"[Cls][{method}] Enter",
                $"[Cls][{method}] shown",
                $"[Cls][{method}] Leave with error 32 {ErrorServiceHandlerBase.getErrorMessage(32)}",
                $"[Cls][{method}] EXCEPTION",
            }, logger.Items.Select(i => i.Message));

            // FlushLogger writes to the key's .log file in the folder and puts a new logger under
            // the key.
            m_Handler.FlushLogger(key);
            Assert.Contains("Enter", File.ReadAllText(Path.Combine(m_Folder, key + ".log")));
            Assert.NotSame(logger, m_Handler.GetLogger(key));
        }

        [Fact]
        public void Flush_KeepsFolderUnderLimit_ByZippingOldestLogThenDeletingOldestFile()
        {
            string old = Path.Combine(m_Folder, "old.log");
            string other = Path.Combine(m_Folder, "other.bin");
            File.WriteAllBytes(other, Enumerable.Range(0, 6000).Select(i => (byte)(i * 7919 % 251)).ToArray());
            File.SetLastWriteTime(other, DateTime.Now.AddDays(-2));
            File.WriteAllText(old, new string('a', 6000));
            // The 5000-byte limit is below the 6000 bytes of each file. old.log is zipped and
            // removed, then the oldest file, other.bin, dated two days back, is deleted, and the
            // new key's log remains.
            m_Handler.SetLogsFolderMaxSize(5000);

            string key = "k" + Guid.NewGuid().ToString("N");
            m_Handler.AddLog(key, new LogItem("kept"));
            m_Handler.FlushLogger(key);

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(Path.Combine(m_Folder, "old.zip")));
            Assert.False(File.Exists(other));
            Assert.Contains("kept", File.ReadAllText(Path.Combine(m_Folder, key + ".log")));
        }
    }
}
