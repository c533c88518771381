/*
 * Declares the front-end logging contract: destinations are registered with AddDestination, and
 * entries are submitted either as LogData or through per-level helpers that take a message and an
 * optional preFormatted flag. Destroy also has a variant that takes a timeout. LogDataTypeLevel
 * and DefaultSource are settable properties whose effect depends on the implementation.
 */
using System;

namespace Obvetor.LogWriter
{
    public interface ISimpleLogWriter
    {
        LogDataType LogDataTypeLevel { get; set; }

        string DefaultSource { get; set; }

        void AddDestination(ILogDestination destination);
        void Destroy();
        void Destroy(int timeout);
        void Log(LogData logData);
        void Log(LogDataType dataType, string mesg);
        void Log(LogDataType dataType, string mesg, bool preFormatted);
        void CriticalError(string mesg);
        void CriticalError(string mesg, bool preFormatted);
        void Error(string mesg);
        void Error(string mesg, bool preFormatted);
        void Error(Exception ex);
        void Warning(string mesg);
        void Warning(string mesg, bool preFormatted);
        void Info(string mesg);
        void Info(string mesg, bool preFormatted);
        void Debug(string mesg);
        void Debug(string mesg, bool preFormatted);
        void Trace(string mesg);
        void Trace(string mesg, bool preFormatted);
    }
}
