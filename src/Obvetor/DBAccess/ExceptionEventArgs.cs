using System;

namespace Obvetor.DBAccess
{
    /// <summary>
    /// Carries the exception of a connection error (IGenericDBAccess.ConnectionError).
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; set; }
    }
}
