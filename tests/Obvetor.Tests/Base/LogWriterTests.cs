/*
 * Exercises the log writer and its destinations through their public calls: a file destination
 * configured from XML, an error entry built from an exception, the file-name resolver's size-based
 * rollover, the error event of a destination that was never set up, and a console destination
 * destroyed with a short timeout. File output may appear after the logging call returns, so the
 * file test polls the log through ReadWhenContains. Console.Out belongs to the whole process, so
 * the console test swaps it out and always restores it.
 */
using System;
using System.IO;
using System.Threading;
using Obvetor.LogWriter;
using Obvetor.LogWriter.LogDestinations;
using Xunit;

namespace Obvetor.Tests.Base
{
    public class LogWriterTests
    {
        /// <summary>
        /// Returns a unique path under the temp folder without creating it; a test that needs the
        /// directory to exist creates it itself.
        /// </summary>
        static string NewDir()
        {
            return Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart (about ten seconds), until the file exists and holds
        /// the text; FileShare.ReadWrite lets it read while the writer still has the file open. If
        /// the text never appears it returns what the file holds, or an empty string when there is
        /// no file, so the assertions report the mismatch.
        /// </summary>
        static string ReadWhenContains(string file, string text)
        {
            for (int i = 0; i < 100; i++)
            {
                if (File.Exists(file))
                {
                    using (var s = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var r = new StreamReader(s))
                    {
                        string content = r.ReadToEnd();
                        if (content.Contains(text))
                            return content;
                    }
                }
                Thread.Sleep(100);
            }
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        [Fact]
        public void ConfiguredFileDestination_WritesEntriesFromTheConfiguredLevelUp()
        {
            string dir = NewDir();
            // The config sits beside the log directory, not inside it.
            string config = dir + ".xml";
            // One FileLogDestination with multiplicity one and a minimum level of Info; the test
            // expects the log in the directory part of the given path under the destination's own
            // current-file name, not under app.log.
            File.WriteAllText(config, "<logWriter><destinations><destination class='FileLogDestination'>" +
                "<param name='directory' value='" + dir + "/app.log' /><param name='multiplicity' value='one' />" +
                "</destination></destinations><config><loglevel level='Info' /></config></logWriter>");

            SimpleLogWriter writer = new SimpleLogWriter("MapTest");
            writer.ReadConfigFile(config, null);
            // Debug is below Info, so this entry must be filtered out.
            writer.Debug("entry below level");
            writer.Info("entry at level");
            writer.Error("entry above level");
            // Waits for the last of the three entries and reads the log before Destroy tears the
            // writer down.
            string text = ReadWhenContains(Path.Combine(dir, "aktualny_obvetor.log"), "entry above level");
            writer.Destroy();

            Assert.Equal(LogDataType.Info, writer.LogDataTypeLevel);
            Assert.Contains("Utworzenie pliku", text);
            // An entry is written as a header ending in the writer's name, " - " and the level,
            // then an empty line, then the message.
            Assert.Contains(" MapTest - Info" + Environment.NewLine + Environment.NewLine + "entry at level", text);
            Assert.Contains("entry above level", text);
            Assert.DoesNotContain("entry below level", text);
        }

        [Fact]
        public void ErrorWithNullDataValue_IsLoggedWithoutThrowing()
        {
            SimpleLogWriter writer = new SimpleLogWriter("MapTest");
            Exception ex = new InvalidOperationException("save failed");
            // A null value in Exception.Data is the edge case here; Record.Exception catches
            // anything the Error call throws.
            ex.Data["unit"] = null;

            Exception thrown = Record.Exception(() => writer.Error(ex));
            writer.Destroy();

            Assert.Null(thrown);
        }

        [Fact]
        public void FileName_RollsOverTheCurrentFileWhenTooLarge()
        {
            string dir = NewDir();
            Directory.CreateDirectory(dir);
            LogFilenameResolver resolver = new LogFilenameResolver(LogFileMultiplicity.One, "log", null);
            DateTime day = new DateTime(2026, 3, 5);
            string current = Path.Combine(dir, "aktualny_obvetor.log");

            File.WriteAllText(current, "small");
            // Worked case: the current file holds 5 characters, under the limit of 10 passed here,
            // so the current name comes back and the file stays where it is.
            Assert.Equal(dir + "\\aktualny_obvetor.log", resolver.GetFileName(day, "s", 10, 0, 0, 0, dir));
            Assert.True(File.Exists(current));

            // 11 characters exceed the limit, so the next call moves the current file aside under
            // the day's name with sequence N001; its return value is not used, only the move.
            File.WriteAllText(current, new string('x', 11));
            resolver.GetFileName(day, "s", 10, 0, 0, 0, dir);
            // A second oversized current file moves to the next sequence, N002, and the file
            // rolled before it is kept.
            File.WriteAllText(current, new string('y', 11));
            resolver.GetFileName(day, "s", 10, 0, 0, 0, dir);

            // Each roll moves the file away and none of these calls recreates it.
            Assert.False(File.Exists(current));
            Assert.Equal(new string('x', 11), File.ReadAllText(Path.Combine(dir, "20260305N001_obvetor.log")));
            Assert.Equal(new string('y', 11), File.ReadAllText(Path.Combine(dir, "20260305N002_obvetor.log")));
        }

        [Fact]
        public void DestinationNotCreated_ReportsTheEntryAsError()
        {
            FileLogDestination dest = new FileLogDestination();
            LogErrorEventArgs error = null;
            dest.Error += (s, e) => error = e;
            // The directory parameter points into a folder that was never created.
            dest.Create(new System.Collections.Generic.Dictionary<string, string> { { "directory", NewDir() + "/a.log" } });
            LogData entry = new LogData(LogDataType.Info, DateTime.Now, "", "lost", "s", "", "", false);
            // The failure is reported through the Error event, not thrown, before Log returns,
            // with the lost entry itself as the first source entry.
            dest.Log(entry);
            Assert.NotNull(error);
            Assert.Same(entry, error.SourceLogData[0]);
        }

        [Fact]
        public void ConsoleDestination_DestroyedWithAShortTimeout_WritesTheQueuedEntry()
        {
            // Saved here and put back in finally, even if an assertion fails, so later output does
            // not go into the StringWriter.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                ConsoleLogDestination dest = new ConsoleLogDestination();
                dest.Create(null);
                Thread.Sleep(200); // the worker has found the queue empty and pauses
                dest.Log(new LogData(LogDataType.Info, DateTime.Now, "", "queued entry", "s"));
                // Destroy gets only 300 ms while the worker may still be pausing; the entry queued
                // just before must still reach the console.
                dest.Destroy(300);
                // Waits for the worker to end so all of its output is in the StringWriter before
                // Console.Out is restored and the text checked.
                dest.LoggingThread.Join(2000);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("queued entry", output.ToString());
        }
    }
}
