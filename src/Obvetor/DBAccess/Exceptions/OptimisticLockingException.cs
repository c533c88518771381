/*
 * Defines an application exception that can carry a Modifier string and a Modified timestamp
 * alongside its message and inner exception.
 */
using System;

namespace Obvetor.DBAccess.Exceptions
{

	public class OptimisticLockingException: ApplicationException
	{
        private string modifier;
        private DateTime modified;
        /// <summary>
        /// Only this constructor fills both values; the others leave Modifier null and Modified at
        /// DateTime.MinValue.
        /// </summary>
        public OptimisticLockingException(string message, Exception innerException, string modifier, DateTime modified) : base(message, innerException) 
        { 
            this.modified = modified; 
            this.modifier = modifier; 
        }


        public DateTime Modified
        {
            get { return modified; }
        }

        public string Modifier
        {
            get { return modifier; }
        }

        #region constructors
        public OptimisticLockingException()
		{}

        public OptimisticLockingException(string message): base(message)
		{}

        public OptimisticLockingException(string message, Exception innerException): base(message, innerException)
		{}

		#endregion
	}
}
