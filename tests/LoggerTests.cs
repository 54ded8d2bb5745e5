/*
 * Checks the static Logger: ErrorLog passes its text to ErrHandler subscribers and writes a line
 * starting with today's date to log/err_log.txt under the base directory, while SystemInfoLog text
 * never appears there. The handler is removed in finally because ErrHandler is static and would
 * otherwise fire during later tests.
 */
using System;
using System.IO;
using ObleFen;
using Xunit;

namespace Tests
{
    public class LoggerTests
    {
        [Fact]
        public void ErrorLogRaisesErrHandlerAndWritesADatedEntry()
        {
            string errPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "err_log.txt");
            string text = "err " + Guid.NewGuid();
            object raised = null;
            Del_UploadLogHandler handler = m => { raised = m; return true; };
            Logger.ErrHandler += handler;
            try
            {
                Logger.ErrorLog(text);
            }
            finally
            {
                Logger.ErrHandler -= handler;
            }
            Assert.Equal(text, raised);
            string line = Array.Find(File.ReadAllLines(errPath), l => l.Contains(text));
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), line);
        }

        [Fact]
        public void InfoLogsDoNotReachTheErrorLog()
        {
            string text = "info " + Guid.NewGuid();
            Logger.SystemInfoLog(text);
            // An error entry is written after the info one so err_log.txt exists to be read
            // whichever test runs first.
            Logger.ErrorLog("flush");
            string errPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "err_log.txt");
            Assert.DoesNotContain(text, File.ReadAllText(errPath));
        }
    }
}
