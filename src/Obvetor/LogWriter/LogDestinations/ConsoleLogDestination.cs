/*
 * Writes queued log entries to standard output on a background thread that Create starts; the
 * parameters are ignored, and Log only queues entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// Klasa realizująca wpisywanie zdarzeń do okna konsoli logującej.
    /// </summary>
    public class ConsoleLogDestination : AbstractLogDestination
    {
        /// <summary>
        /// Tworzy nowy wątek, uruchomia klasę, która pilnuje nadchodzących logów i zapisuje je do konsoli.
        /// </summary>
        /// <param name="parameters"></param>
        public override void Create(Dictionary<string, string> parameters)
        {
            LoggingThread = new Thread(ConsoleWritingThread);
            LoggingThread.Start();
        }
        public override void Log(LogData logData)
        {
            LogQueue.Add(logData);
        }

        /// <summary>
        /// Entries are taken one at a time while ContinueThread stays true, so a stop can leave
        /// entries in the queue; after draining, the thread waits through Pause(1000).
        /// </summary>
        private void ConsoleWritingThread()
        {
            while (ContinueThread)
            {
                LogData logData = null;
                while (ContinueThread && LogQueue.Count > 0 && (logData = LogQueue.Get()) != null)
                {
                    WriteToConsole(logData);
                }

                Pause(1000);
            }
        }

        private void WriteToConsole(LogData logData)
        {
            try
            {
                // Prints a ### header with time, source and type, followed by tab-indented lines
                // for description, message, host IP and group ID; argument {7} supplies the line
                // breaks.
                Console.WriteLine(string.Format(CultureInfo.CurrentCulture, "### [{0}] {1}: {2:f}{7}\t{3}{7}\t{4}{7}\tHost IP:{5}{7}\tGroup ID:{6}",
                    logData.Time, logData.Source, logData.Type.ToString(), logData.Desc, logData.Msg, logData.HostIp, logData.GroupId, Environment.NewLine));
            }
            catch (Exception ex)
            {
                // A failed write is reported through Error together with that single entry.
                OnError(new LogErrorEventArgs(new LogDestinationException("Błąd w ConsoleLogDestination: " + ex.Message, ex), new[] { logData }));
            }
        }
    }
}
