using System;

namespace Obvetor.Geo.Common.Projection
{
    /// <summary>
    /// A spatial reference system: its id ("EPSG:2180") and its definition as proj4 parameters.
    /// Two instances are equal when their ids are.
    /// </summary>
    public class Srid
    {
        public static readonly Srid Empty = new Srid(String.Empty, String.Empty);

        public Srid(String id, String projectionParameters)
        {
            this.Id = id;
            this.ProjectionParameters = projectionParameters;
        }

        public String Id { get; private set; }

        /// <summary>
        /// The proj4 definition, e.g. "+proj=longlat +datum=WGS84 +no_defs".
        /// </summary>
        public String ProjectionParameters { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as Srid;
            return other != null && String.Equals(other.Id, Id, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return (Id ?? String.Empty).ToUpperInvariant().GetHashCode();
        }

        public static bool operator ==(Srid srid1, Srid srid2)
        {
            return ReferenceEquals(srid1, null) ? ReferenceEquals(srid2, null) : srid1.Equals(srid2);
        }

        public static bool operator !=(Srid srid1, Srid srid2)
        {
            return !(srid1 == srid2);
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
