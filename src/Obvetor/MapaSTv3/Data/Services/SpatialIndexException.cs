/*
 * An exception type that only passes an optional message and inner cause to ApplicationException,
 * adding no state.
 */
using System;


namespace Obvetor.MapaSTv3.Data.Services
{
    public class SpatialIndexException : ApplicationException
    {
        public SpatialIndexException()
        { }

        public SpatialIndexException(string message) : base(message)
        { }

        /// <summary>
        /// Wraps a lower-level failure, keeping it reachable through InnerException.
        /// </summary>
        public SpatialIndexException(string message, Exception innerException) : base(message, innerException)
        { }

    }
}
