/*
 * Narrower column error for format problems. As a FeatureSourceColumnException subclass, it is
 * caught by handlers for that type or for FeatureSourceException.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class FeatureSourceColumnFormatException : FeatureSourceColumnException
    {
        public FeatureSourceColumnFormatException() { }
        public FeatureSourceColumnFormatException(string message) : base(message) { }
        public FeatureSourceColumnFormatException(string message, Exception innerException) : base(message, innerException) { }
    }
}
