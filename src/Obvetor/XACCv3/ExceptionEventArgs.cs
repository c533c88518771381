/*
 * Carries one Exception as event data; the parameterless constructor leaves it null, and the
 * settable property lets a handler read or replace it.
 */
using System;

namespace Obvetor.XACCv3
{
    public class ExceptionEventArgs : EventArgs
    {
        #region fields
        private Exception exception;
        #endregion

        #region constructor
        public ExceptionEventArgs()
        {

        }

        public ExceptionEventArgs(Exception exception)
        {
            this.exception = exception;
        }
        #endregion

        #region properties
        public Exception Exception
        {
            get { return exception; }
            set { exception = value; }
        }
        #endregion
    }
}
