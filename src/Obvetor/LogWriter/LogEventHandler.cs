/*
 * Delegate that takes one LogData entry and returns nothing.
 */
namespace Obvetor.LogWriter
{
    public delegate void LogEventHandler(LogData logData);
}
