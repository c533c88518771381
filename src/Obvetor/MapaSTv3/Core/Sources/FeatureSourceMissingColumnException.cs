/*
 * Column error for a column that is absent. FileFeatureSourceWrp.GetFeatures throws it when
 * NameColumn is missing, and handlers for FeatureSourceColumnException also catch it.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class FeatureSourceMissingColumnException : FeatureSourceColumnException
    {
        public FeatureSourceMissingColumnException() { }
        public FeatureSourceMissingColumnException(string message) : base(message) { }
        public FeatureSourceMissingColumnException(string message, Exception innerException) : base(message, innerException) { }
    }
}
