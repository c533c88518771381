#region NameSpaces

using System;

#endregion

namespace Obvetor.DBAccess.Exceptions
{
    /// <summary>
    /// Derives from ApplicationException, so a handler that catches ApplicationException also
    /// catches this one. Catch this type before any such broader handler.
    /// </summary>
    public class DBAccessComponentException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DBAccessComponentException()
        {}

        /// <summary>
        /// Constructor with Message given
        /// </summary>
        /// <param name="message">Wanted exception message</param>
        public DBAccessComponentException(String message)
            : base(message)
        {}

        /// <summary>
        /// Constructor with Message and an inner exception given
        /// </summary>
        /// <param name="message">Wanted exception message</param>
        /// <param name="innerException">Inner exception</param>
        public DBAccessComponentException(string message, Exception innerException)
            : base(message, innerException)
        {}

        #endregion
    }
}
