/*
 * Delegate for the Error event, carrying the sender and LogErrorEventArgs.
 */
namespace Obvetor.LogWriter
{
    public delegate void LogErrorEventHandler(object sender, LogErrorEventArgs e);
}
