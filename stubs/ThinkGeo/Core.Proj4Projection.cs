// Stand-in for the map library's proj4 projection, as the map GUI's layer projection page sets
// it on a feature source: the proj4 definitions of the source's own system (internal) and of the
// map's (external). It holds the two definitions; no coordinates are converted by it here.
using System;

namespace ThinkGeo.MapSuite.Core
{
    public class Proj4Projection : Projection
    {
        public Proj4Projection(string internalProjectionParametersString, string externalProjectionParametersString)
        {
            InternalProjectionParametersString = internalProjectionParametersString;
            ExternalProjectionParametersString = externalProjectionParametersString;
        }

        public string InternalProjectionParametersString { get; set; }

        public string ExternalProjectionParametersString { get; set; }
    }
}
