/*
 * Holds one geocoding result: an object id fixed at construction, an optional WKT shape string, a
 * location, a bounding box and an address. It also exposes a Feature built on demand from those
 * values.
 */
using Obvetor.Geo.Common.Geocode;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class GeocoderMatch
    {
        private string shape;
        private string objectId;
        private RectangleShape boundingBox;
        private PointShape location;
        private Feature feature;
        private GeoAddress address;

        /// <summary>
        /// Leaves ObjectId null, as for web results that have no source feature.
        /// </summary>
        public GeocoderMatch() : this(null) { }

        public GeocoderMatch(string objectId)
        {
            this.objectId = objectId;
            // The address starts as an empty instance rather than null, so providers can fill its
            // fields directly.
            address = new GeoAddress();
        }

        public string ObjectId
        {
            get { return objectId; }
        }

        public string Shape
        {
            get { return shape; }
            set { shape = value; }
        }

        public RectangleShape BoundingBox
        {
            get { return boundingBox; }
            set { boundingBox = value; }
        }

        public PointShape Location
        {
            get { return location; }
            set { location = value; }
        }

        public Feature Feature
        {
            get
            {
                // The Feature is built once and cached. Later changes to Shape, Location or
                // Address do not update it unless Feature is set again.
                if (feature == null)
                {
                    // An explicit shape takes precedence over the location. With neither a shape
                    // nor a location, the getter returns null.
                    if (!string.IsNullOrEmpty(shape))
                    {
                        // The shape string is treated as well-known text.
                        feature = new Feature(shape);
                    }
                    else if (location != null)
                    {
                        if (address != null)
                        {
                            // The address fields become the feature's column values.
                            feature = location.GetFeature(address.ToColumnValues());
                        }
                        else
                        {
                            feature = location.GetFeature();
                        }
                    }
                }
                return feature;
            }
            set { feature = value; }
        }

        public GeoAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        public override string ToString()
        {
            return address.ToString();
        }
    }
}
