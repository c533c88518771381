/*
 * Exception type that derives from ApplicationException; its three constructors hand their
 * arguments unchanged to the matching base constructors.
 */
using System;

namespace Obvetor.Geo.Common.Search
{
    /// <summary>
    /// Ошибка формата подаваемых значений
    /// </summary>
    public class SearchValueFormatException : ApplicationException
    {
        public SearchValueFormatException()
            : base()
        {
        }

        public SearchValueFormatException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The innerException argument becomes InnerException, so the underlying failure travels
        /// along with this one.
        /// </summary>
        public SearchValueFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
