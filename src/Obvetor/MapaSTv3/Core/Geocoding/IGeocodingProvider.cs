/*
 * Runs the geocoding lookups: milestone by chainage kind, road and km; forest by district and
 * address; address; GeoTerytAddress; Obvetor WMS info at a point; and reverse lookup from a point.
 * One event is declared for each of the six lookups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Configuration.Local;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    public interface IGeocodingProvider
    {
        event EventHandler FindingMilestone;
        event EventHandler FindingForest;

        event EventHandler Geocoding;
        event EventHandler SpaGeocoding;
        event EventHandler Degeocoding;

        event EventHandler GettingObvetorWmsInfo;

        /// <summary>
        /// Every lookup except Degeocode returns a list and passes extra text out through the
        /// notice parameter.
        /// </summary>
        List<GeocoderMatch> FindMilestone(ChainageKind kind, string road, double km, out string notice);
        List<GeocoderMatch> FindForest(string district, string address, out string notice);
        
        List<GeocoderMatch> Geocode(GeoAddress address, out string notice);
        List<GeocoderMatch> SpaGeocode(GeoTerytAddress terytAddress, out string notice);

        List<WmsFeature> GetObvetorWmsInfo(GeoPoint location, int precision, out string notice);

        List<GeoAddress> Degeocode(GeoPoint location);
    }
}
