/*
 * Exception types for feature source failures, built on ApplicationException, with a subclass that
 * adds no members; every constructor forwards its message and inner exception to the base.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Sources
{
    /// <summary>
    /// Exception indicating problem with the data feature source.
    /// </summary>
    public class FeatureSourceException : ApplicationException
    {
        public FeatureSourceException()
        {}

        public FeatureSourceException(string message)
            : base(message)
        {}

        /// <summary>
        /// Keeps the cause as InnerException, so the underlying error stays visible after wrapping.
        /// </summary>
        public FeatureSourceException(string message, Exception innerException)
            : base(message, innerException)
        {}
    }

    /// <summary>
    /// Exists only as a distinct type that catch blocks can single out; catching
    /// FeatureSourceException also catches it.
    /// </summary>
    public class FeatureSourceNoFeaturesException : FeatureSourceException
    {
        public FeatureSourceNoFeaturesException()
        { }

        public FeatureSourceNoFeaturesException(string message)
            : base(message)
        { }

        public FeatureSourceNoFeaturesException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
