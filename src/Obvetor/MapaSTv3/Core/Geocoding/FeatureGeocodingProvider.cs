/*
 * Geocodes street addresses against vector features supplied by the registered IGeocodable
 * sources. Every other GeocodingProvider operation throws NotSupportedException. GeocodeCore asks
 * each entry of Sources, in list order, for features matching the address and concatenates the
 * matches. When a building number is given, FilterByBuildingNumber first narrows the features to
 * street segments whose left or right number range holds it. AddressInterpolation then replaces
 * each segment with a point placed along the line and offset to the matching side. ShapeUnit,
 * DistanceUnit and BuildingSideDistance are read on each call, so changing them affects only later
 * geocodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Helpers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    public class FeatureGeocodingProvider : GeocodingProvider
    {
        private GeographyUnitEx shapeUnit;
        private DistanceUnitEx distanceUnit;

        /// <summary>
        /// Defaults both the shape unit and the distance unit to meters.
        /// </summary>
        public FeatureGeocodingProvider() : this(GeographyUnitEx.Meter, DistanceUnitEx.Meter) { }

        /// <summary>
        /// Exposed by reference through Sources; callers add sources to this list, and GeocodeCore
        /// queries them in list order.
        /// </summary>
        private List<IGeocodable> sources = new List<IGeocodable>();
        /// <summary>
        /// Sideways offset of the interpolated point from the street line, in DistanceUnit; passed
        /// to GetPointOnALine together with the chosen side.
        /// </summary>
        private double buildingSideDistance = 10;

        public FeatureGeocodingProvider(GeographyUnitEx shapeUnit, DistanceUnitEx distanceUnit)
        {
            this.shapeUnit = shapeUnit;
            this.distanceUnit = distanceUnit;
        }

        public List<IGeocodable> Sources
        {
            get { return sources; }
        }

        public double BuildingSideDistance
        {
            get { return buildingSideDistance; }
            set { buildingSideDistance = value; }
        }

        public GeographyUnitEx ShapeUnit
        {
            get { return shapeUnit; }
            set { shapeUnit = value; }
        }

        public DistanceUnitEx DistanceUnit
        {
            get { return distanceUnit; }
            set { distanceUnit = value; }
        }

        /// <summary>
        /// Only GeocodeCore is implemented; this and the other Core overrides throw, and the base
        /// class has already raised the matching event by then.
        /// </summary>
        protected override List<GeocoderMatch> FindMilestoneCore(ChainageKind kind, string road, double km, out string notice)
        {
            throw new NotSupportedException();
        }

        protected override List<GeocoderMatch> SpaGeocodeCore(GeoTerytAddress terytAddress, out string notice)
        {
            throw new NotSupportedException();
        }

        protected override List<GeocoderMatch> FindForestCore(string district, string address, out string notice)
        {
            throw new NotSupportedException();
        }

        protected override List<GeocoderMatch> GeocodeCore(GeoAddress address, out string notice)
        {
            notice = string.Empty;
            List<GeocoderMatch> results = new List<GeocoderMatch>();

            // A null or empty number skips filtering and interpolation; a non-numeric value such
            // as "12a" makes Convert.ToInt32 throw FormatException before any source is queried.
            int? buildingNumber = (!string.IsNullOrEmpty(address.BuildingNumber) ? Convert.ToInt32(address.BuildingNumber) : null);

            foreach (IGeocodable source in sources)
            {
                List<Feature> features = source.GetFeatures(address);

                // Without a number the source's features are used as returned, so each match is
                // centred on the whole street shape.
                if (buildingNumber.HasValue)
                {
                    features = FilterByBuildingNumber(features, source, buildingNumber.Value);
                    // Each segment becomes a point feature that keeps the segment's Id and column
                    // values, so the bounding box and centre read below are those of that point.
                    features = features.Select(item => AddressInterpolation(item, source, buildingNumber.Value,
                        buildingSideDistance, shapeUnit, distanceUnit)).ToList();
                }

                foreach (Feature feature in features)
                {
                    GeocoderMatch result = new GeocoderMatch(feature.Id);

                    // The road name comes from the source's NameColumn in the feature data, while
                    // the building number is echoed from the request.
                    result.Address.RoadName = feature.ColumnValues[source.NameColumn];
                    result.Address.BuildingNumber = address.BuildingNumber;
                    result.BoundingBox = feature.GetBoundingBox();
                    result.Location = feature.GetShape().GetCenterPoint();

                    results.Add(result);
                }
            }

            return results;
        }

        protected override List<GeoAddress> DegeocodeCore(GeoPoint location)
        {
            throw new NotSupportedException();
        }

        protected override List<WmsFeature> GetObvetorWmsInfoCore(GeoPoint location, int precision, out string notice)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the segments whose number ranges hold the building number, found in two passes;
        /// the second pass runs only when the first finds nothing, and the result is empty when
        /// neither matches.
        /// </summary>
        private static List<Feature> FilterByBuildingNumber(IEnumerable<Feature> features, IGeocodable source, int buildingNumber)
        {
            // The first pass keeps a side only when both of its ends share the building number's
            // parity and the number lies between them in either order. For 7, a side numbered 2 to
            // 10 is skipped, while a side numbered 9 to 1 passes through the descending branch.
            IEnumerable<Feature> result = from feature in features
                                          let leftFromValue = int.Parse(feature.ColumnValues[source.LeftFromColumn])
                                          let leftToValue = int.Parse(feature.ColumnValues[source.LeftToColumn])
                                          let rightFromValue = int.Parse(feature.ColumnValues[source.RightFromColumn])
                                          let rightToValue = int.Parse(feature.ColumnValues[source.RightToColumn])
                                          where
                                              ((leftFromValue % 2 == buildingNumber % 2) &&
                                              (leftToValue % 2 == buildingNumber % 2) &&
                                              (((leftFromValue <= leftToValue) && (buildingNumber >= leftFromValue) && (buildingNumber <= leftToValue)) ||
                                              (leftFromValue > leftToValue) && (buildingNumber >= leftToValue) && (buildingNumber <= leftFromValue)))
                                              ||
                                              ((rightFromValue % 2 == buildingNumber % 2) &&
                                              (rightToValue % 2 == buildingNumber % 2) &&
                                              (((rightFromValue <= rightToValue) && (buildingNumber >= rightFromValue) && (buildingNumber <= rightToValue)) ||
                                              (rightFromValue > rightToValue) && ((buildingNumber >= rightToValue) && !(buildingNumber > rightFromValue))))
                                          select feature;

            List<Feature> filteredFeatures = null;
            try
            {
                // The query is deferred, so int.Parse only runs here during enumeration; that is
                // why the try wraps ToList and a bad column value surfaces as
                // FeatureSourceColumnFormatException.
                filteredFeatures = result.ToList();
            }
            catch (FormatException e)
            {
                throw new FeatureSourceColumnFormatException("Nieprawidłowy format wartości kolumny obiektu warstwy wektorowej.", e);
            }

            if (!filteredFeatures.Any())
            {
                // The fallback accepts sides whose ends differ in parity, meaning continuous
                // numbering such as 1 to 10, whenever the number lies in range, whatever its own
                // parity.
                result = from feature in features
                         let leftFromValue = int.Parse(feature.ColumnValues[source.LeftFromColumn])
                         let leftToValue = int.Parse(feature.ColumnValues[source.LeftToColumn])
                         let rightFromValue = int.Parse(feature.ColumnValues[source.RightFromColumn])
                         let rightToValue = int.Parse(feature.ColumnValues[source.RightToColumn])
                         where
                             ((leftFromValue % 2 != leftToValue % 2) &&
                             (((leftFromValue <= leftToValue) && (buildingNumber >= leftFromValue) && (buildingNumber <= leftToValue)) ||
                             (leftFromValue > leftToValue) && (buildingNumber >= leftToValue) && (buildingNumber <= leftFromValue)))
                             ||
                             ((rightFromValue % 2 != rightToValue % 2) &&
                             (((rightFromValue <= rightToValue) && (buildingNumber >= rightFromValue) && (buildingNumber <= rightToValue)) ||
                             (rightFromValue > rightToValue) && ((buildingNumber >= rightToValue) && !(buildingNumber > rightFromValue))))
                         select feature;

                try
                {
                    filteredFeatures = result.ToList();
                }
                catch (FormatException e)
                {
                    throw new FeatureSourceColumnFormatException("Nieprawidłowy format wartości kolumny obiektu warstwy wektorowej.", e);
                }
            }

            return filteredFeatures;
        }

        /// <summary>
        /// Places the building along the segment by dividing the chosen side's number range into
        /// equal slots over the line length and taking the middle of the building's slot.
        /// </summary>
        private static Feature AddressInterpolation(Feature feature, IGeocodable source, int buildingNumber,
             double buildingSideDistance, GeographyUnitEx shapeUnit, DistanceUnitEx distanceUnit)
        {
            LineBaseShape atom = feature.GetShape() as LineBaseShape;

            // The length is measured in the distance unit; the Ex enums are cast to their ThinkGeo
            // counterparts by underlying value.
            double length = atom.GetLength((GeographyUnit)shapeUnit, (DistanceUnit)distanceUnit);

            int leftFromValue = int.Parse(feature.ColumnValues[source.LeftFromColumn]);
            int leftToValue = int.Parse(feature.ColumnValues[source.LeftToColumn]);
            int rightFromValue = int.Parse(feature.ColumnValues[source.RightFromColumn]);
            int rightToValue = int.Parse(feature.ColumnValues[source.RightToColumn]);

            ShapeSide shapeSide = ShapeSide.None;

            if ((leftFromValue % 2 == buildingNumber % 2) && (leftToValue % 2 == buildingNumber % 2)
                && buildingNumber.IsBetween(leftFromValue, leftToValue))
            {
                shapeSide = ShapeSide.Left;
            }

            // The right side is tested second, so it wins when both sides qualify.
            if ((rightFromValue % 2 == buildingNumber % 2) && (rightToValue % 2 == buildingNumber % 2)
                && buildingNumber.IsBetween(rightFromValue, rightToValue))
            {
                shapeSide = ShapeSide.Right;
            }

            // Reached only for mixed-parity ranges from the second filter pass; the left side is
            // taken when it is the mixed-parity range that holds the number.
            if (shapeSide == ShapeSide.None)
            {
                shapeSide = (((leftFromValue % 2 != leftToValue % 2) && buildingNumber.IsBetween(leftFromValue, leftToValue))
                    ? ShapeSide.Left : ShapeSide.Right);
            }

            // Counting starts from the side's From value, so for a descending range such as 10 to
            // 2, number 10 lies at the start of the line.
            int initialNumber;
            int finalNumber;
            switch (shapeSide)
            {
                case ShapeSide.Right:
                    initialNumber = rightFromValue;
                    finalNumber = rightToValue;
                    break;
                default:
                    initialNumber = leftFromValue;
                    finalNumber = leftToValue;
                    break;
            }

            int range;
            int count;

            // When both ends share a parity, only every second number is a slot. For 2 to 10 with
            // building 6, range is 8/2+1 = 5 and count is 4/2 = 2. For a mixed range such as 1 to
            // 10, every number is a slot, so range is 10.
            if (initialNumber % 2 == finalNumber % 2)
            {
                range = Math.Abs(initialNumber - finalNumber) / 2 + 1;
                count = Math.Abs(buildingNumber - initialNumber) / 2;
            }
            else
            {
                range = Math.Abs(initialNumber - finalNumber) + 1;
                count = Math.Abs(buildingNumber - initialNumber);
            }

            double prop = (length / range);

            double buildingstance = prop / 2 + count * prop;

            PointShape pointShape = null;
            WellKnownType wellKnownType = atom.GetWellKnownType();
            // Only Line and Multiline shapes produce a point here.
            switch (wellKnownType)
            {
                case WellKnownType.Line:
                    pointShape = (atom as LineShape).GetPointOnALine(buildingstance, shapeSide, buildingSideDistance, shapeUnit, distanceUnit);
                    break;
                case WellKnownType.Multiline:
                    pointShape = (atom as MultilineShape).GetPointOnALine(buildingstance, shapeSide, buildingSideDistance, shapeUnit, distanceUnit);
                    break;
            }

            // The point keeps the segment's Id, so GeocoderMatch.ObjectId refers back to the
            // source feature.
            pointShape.Id = feature.Id;

            return new Feature(pointShape, feature.ColumnValues);
        }
    }
}
