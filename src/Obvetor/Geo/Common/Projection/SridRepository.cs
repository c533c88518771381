using System;
using System.Linq;

namespace Obvetor.Geo.Common.Projection
{
    /// <summary>
    /// The reference systems the map works in: WGS 84 (EPSG:4326) for exchanged coordinates and
    /// the Polish CS92 (EPSG:2180) for the map.
    /// </summary>
    public static class SridRepository
    {
        public static readonly Srid EPSG_4326 = new Srid("EPSG:4326", "+proj=longlat +datum=WGS84 +no_defs");

        public static readonly Srid EPSG_2180 = new Srid("EPSG:2180",
            "+proj=tmerc +lat_0=0 +lon_0=19 +k=0.9993 +x_0=500000 +y_0=-5300000 +ellps=GRS80 +towgs84=0,0,0,0,0,0,0 +units=m +no_defs");

        private static readonly Srid[] all = { EPSG_4326, EPSG_2180 };

        /// <summary>
        /// The system with the given id (any case); Srid.Empty for no id.
        /// </summary>
        public static Srid GetById(String id)
        {
            if (String.IsNullOrEmpty(id))
            {
                return Srid.Empty;
            }
            Srid srid = all.FirstOrDefault(item => String.Equals(item.Id, id.Trim(), StringComparison.OrdinalIgnoreCase));
            if (srid == null)
            {
                throw new ArgumentException(String.Format("Unknown spatial reference system '{0}'.", id), "id");
            }
            return srid;
        }
    }
}
