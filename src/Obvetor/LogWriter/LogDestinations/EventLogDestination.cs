/*
 * Writes queued log entries to the Windows event log on a background thread started by Create. On
 * first use, each entry's Source is registered under the configured log name. The entry's level is
 * mapped onto an EventLogEntryType, and its description, message and optional host IP and group ID
 * are joined into one message text. Failures go to the Error event together with the entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace Obvetor.LogWriter.LogDestinations
{
    /// <summary>
    /// W ramach EventLog tworzony jest plik ~/Miderio/~ z logami.
    /// </summary>
    public class EventLogDestination : AbstractLogDestination
    {
        /// <summary>
        /// Default log name, used when Create gets an empty parameter dictionary.
        /// </summary>
        private string logName = "Miderio";

        public override void Create(Dictionary<string, string> parameters)
        {
            if (parameters.Count > 0)
            {
                // Any non-empty dictionary must contain logName; otherwise the indexer throws
                // KeyNotFoundException from Create before the thread starts.
                logName = parameters["logName"];
            }

            LoggingThread = new Thread(EventWritingThread);
            LoggingThread.Start();
        }

        public override void Log(LogData logData)
        {
            LogQueue.Add(logData);
        }

        /// <summary>
        /// Trace, Debug and Info become Information, Warning stays Warning, and Error and
        /// CriticalError become Error; any value outside the enum also becomes Error.
        /// </summary>
        protected EventLogEntryType GetType(LogDataType ourType)
        {
            switch (ourType)
            {
                case LogDataType.Error:
                case LogDataType.CriticalError:
                    return EventLogEntryType.Error;
                case LogDataType.Warning:
                    return EventLogEntryType.Warning;
                case LogDataType.Trace:
                case LogDataType.Debug:
                case LogDataType.Info:
                    return EventLogEntryType.Information;
                default:
                    return EventLogEntryType.Error;
            }
        }

        private void EventWritingThread()
        {
            while (ContinueThread)
            {
                LogData logData = null;
                while (ContinueThread && LogQueue.Count > 0 && (logData = LogQueue.Get()) != null)
                {
                    WriteToEvent(logData);
                }

                Pause(1000);
            }
        }

        private void WriteToEvent(LogData logData)
        {
            try
            {
                // A missing source is registered under logName, while a source that already exists
                // keeps the log it was registered with.
                if (!EventLog.SourceExists(logData.Source))
                {
                    EventLog.CreateEventSource(logData.Source, logName);
                }

                string msg = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}{3}{4}", logData.Desc, Environment.NewLine, logData.Msg,
                    string.IsNullOrEmpty(logData.HostIp) ? string.Empty : Environment.NewLine + "Host IP: " + logData.HostIp,
                    string.IsNullOrEmpty(logData.GroupId) ? string.Empty : Environment.NewLine + "Group ID: " + logData.GroupId);

                EventLog.WriteEntry(logData.Source, msg, GetType(logData.Type));
            }
            catch (Exception ex)
            {
                OnError(new LogErrorEventArgs(new LogDestinationException("Błąd w EventLogDestination: " + ex.Message, ex), new[] { logData }));
            }
        }
    }
}
