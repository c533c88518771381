using System;

namespace Obvetor.Geo.Common.Geocode
{
    /// <summary>
    /// An address that also carries its TERYT register codes: of the administrative unit, of the
    /// locality and of the street.
    /// </summary>
    public class GeoTerytAddress : GeoAddress
    {
        public String TerytAdm { get; set; }
        public String TerytCity { get; set; }
        public String TerytStreet { get; set; }
    }
}
