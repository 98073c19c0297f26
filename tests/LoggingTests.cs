/*
 * Tests Logging against real files under Logs, named by today's date and the log name. Run deletes
 * any earlier file, lets a test write, disposes the log and reads its lines back. Opening writes a
 * three-line start block and appends to an existing file.
 */
using System;
using System.IO;
using Xunit;

namespace SendMail
{
    public class LoggingTests
    {
        /// <summary>
        /// Allows a one- or two-digit hour, so both 9:05:00 and 14:05:00 match.
        /// </summary>
        private const string Time = @"\d{1,2}:\d\d:\d\d";

        private static string PathOf(string name)
        {
            return "Logs/" + DateTime.Now.ToString("yyyyMMdd-") + name + ".txt";
        }

        // Opens a fresh log and returns the lines it holds once closed.
        private static string[] Run(string name, Action<Logging> write)
        {
            string path = PathOf(name);
            // Opening appends, so deleting first keeps earlier runs out of the lines read back.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            Logging log = new Logging(name);
            write(log);
            log.Dispose();
            return File.ReadAllLines(path);
        }

        [Fact]
        public void OpeningCreatesLogsWritesStartAndAppends()
        {
            // Removing the folder checks that the constructor creates Logs itself.
            if (Directory.Exists("Logs"))
            {
                Directory.Delete("Logs", true);
            }
            new Logging("open").Dispose();
            new Logging("open").Dispose();
            string[] lines = File.ReadAllLines(PathOf("open"));
            // Two opens of three lines each, so each block starts at index 0 or 3.
            Assert.Equal(6, lines.Length);
            Assert.Matches("^Title : Start " + Time, lines[0]);
            Assert.Matches("^Title : Start " + Time, lines[3]);
        }

        [Fact]
        public void WriteErrorWritesTitleDataAndRule()
        {
            string[] lines = Run("error", log => log.WriteError("Send", "no route"));
            Assert.Equal(6, lines.Length);
            // Index 3 follows the three start lines.
            Assert.Matches("^Title : Send " + Time, lines[3]);
            Assert.Equal("Exception : no route", lines[4]);
            Assert.Equal(new string('_', 59), lines[5]);
        }

        [Fact]
        public void WriteLogWritesTimeThenFormattedText()
        {
            string[] lines = Run("log", log => log.WriteLog("to {0} ({1})", "a@b.c", 2));
            Assert.Equal(4, lines.Length);
            // The optional AM or PM covers cultures whose time adds one, and the text follows with
            // no space.
            Assert.Matches("^ " + Time + @"( [AP]M)?to a@b\.c \(2\)$", lines[3]);
        }

        [Fact]
        public void DisposeReleasesFileAndLaterWritesThrow()
        {
            Logging log = new Logging("dispose");
            log.Dispose();
            // The exclusive open succeeds only if Dispose released the file.
            File.Open(PathOf("dispose"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            Assert.Throws<ObjectDisposedException>(() => log.WriteLog("late"));
        }
    }
}
