/*
 * Column-level error type for feature sources. Because it derives from FeatureSourceException, a
 * handler for that base type also catches it.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class FeatureSourceColumnException : FeatureSourceException
    {
        public FeatureSourceColumnException() { }
        public FeatureSourceColumnException(string message) : base(message) { }
        public FeatureSourceColumnException(string message, Exception innerException) : base(message, innerException) { }
    }
}
