/*
 * Defines an application exception that can name an OwnerOU string alongside the usual message and
 * inner exception.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{
    public class DBNotOwnerException : ApplicationException
    {
        private string ownerOU;

        public DBNotOwnerException()
        {}

        public DBNotOwnerException(string message)
            : base(message)
        {}

        public DBNotOwnerException(string message, Exception innerException)
            : base(message, innerException)
        {}

        /// <summary>
        /// OwnerOU is set only here; built through any other constructor, the exception reports it
        /// as null.
        /// </summary>
        public DBNotOwnerException(string message, Exception innerException, string ownerOU)
            : base(message, innerException)
        {
            this.ownerOU = ownerOU;
        }

        public string OwnerOU
        {
            get { return ownerOU; }
        }
    }
}
