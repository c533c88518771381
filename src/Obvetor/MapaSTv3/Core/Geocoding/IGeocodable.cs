/*
 * Exposes what a layer needs for geocoding: a flag, the name column, the left and right from/to
 * columns, and a lookup that returns the features for a GeoAddress.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    // Interface reprezentujący warstwę geokodowalną.
    public interface IGeocodable
    {
        bool IsGeocodable { get; }

        string NameColumn { get; }

        string LeftFromColumn { get; }
        string LeftToColumn { get; }

        string RightFromColumn { get; }
        string RightToColumn { get; }

        List<ThinkGeo.MapSuite.Core.Feature> GetFeatures(GeoAddress address);
    }
}
