/*
 * Carries a failure reported by a log destination: the exception and, when known, the entries it
 * could not write. The one-argument constructor leaves SourceLogData null, which
 * SimpleLogWriter.ErrorOccured checks before writing entries to the emergency log.
 */
using System;
using System.Net.Sockets;

namespace Obvetor.LogWriter
{
    public class LogErrorEventArgs : EventArgs
    {
        private Exception sourceException;
        private LogData[] sourceLogData;

        public LogErrorEventArgs(Exception sourceException)
        {
            this.sourceException = sourceException;
        }

        public LogErrorEventArgs(Exception sourceException, LogData[] sourceLogData)
        {
            this.sourceException = sourceException;
            this.sourceLogData = sourceLogData;
        }

        public LogData[] SourceLogData
        {
            get { return sourceLogData; }
            set { sourceLogData = value; }
        }

        public Exception SourceException
        {
            get { return sourceException; }
            set { sourceException = value; }
        }
    }
}
