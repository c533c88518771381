/*
 * Static helpers for map work: converting between screen pixels and map coordinates through
 * ExtentHelper, turning pixel counts or ground distances into map distances, merging bounding
 * boxes, measuring angles between vertices, ordering vertices around a center, picking the
 * furthest feature, formatting scale descriptions and choosing a default column for a layer. The
 * pixel overload of GetMapDistance builds on GetMapPointFromClientPoint, and OrderVerticesByAngle
 * builds on the two-vertex GetVerticesAngle. The only shared state is scalesLabels, filled once by
 * the static constructor and then only read by GetScaleDescription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Helpers
{
    public class GeoHelper
    {
        private const string ZOOM_LEVEL_DESCR_MASK = "{0}\t(1 : {1})";
        private const int ZOOM_LEVEL_SCALE_DECIMAL_DIGITS = 0;
        /// <summary>
        /// A label is appended to a scale description only when the scale, after rounding to whole
        /// units, equals one of these keys exactly.
        /// </summary>
        private static Dictionary<double, string> scalesLabels;
        
        static GeoHelper() 
        {
            scalesLabels = new Dictionary<double, string>();
            scalesLabels.Add(5768995, "Kraj");
            scalesLabels.Add(1442249, "Wojew.");
            scalesLabels.Add(360562, "Powiat");
            scalesLabels.Add(90141, "Miasto");
            scalesLabels.Add(5634, "Ulice");
        }

        #region PROPERTIES

        public static RectangleShape PolandBoundingBox
        {
            get
            {
                // A new rectangle is built on every call, so a caller can change the one it gets
                // without affecting later callers. The arguments are upper-left X and Y, then
                // lower-right X and Y.
                return new RectangleShape(171674.715, 774827.878, 861964.031, 134804.111);
            }
        }

        #endregion

        #region METHODS

        public static double GetScale(double resolution, int dpi)
        {
            // Multiplies map units per pixel by pixels per inch and by inches per metre, so the
            // resolution is taken as metres per pixel. Example: resolution 1 at 96 dpi gives
            // 3779.52.
            return resolution * dpi * 39.37;
        }

        public static double ConvertDistance(double distance, DistanceUnitEx sourceDistanceUnit, DistanceUnitEx targetDistanceUnit)
        {
            // The enum casts map members by their underlying numbers, so each DistanceUnitEx
            // member must share its number with the DistanceUnit member it stands for.
            return ThinkGeo.MapSuite.Core.Conversion.ConvertMeasureUnits(distance, (DistanceUnit)sourceDistanceUnit, (DistanceUnit)targetDistanceUnit);
        }

        public static double ConvertArea(double distance, DistanceUnitEx sourceAreaUnit, DistanceUnitEx targetAreaUnit)
        {
            return ThinkGeo.MapSuite.Core.Conversion.ConvertMeasureUnits(distance, (DistanceUnit)sourceAreaUnit, (DistanceUnit)targetAreaUnit);
        }

        public static PointShape GetMapPointFromClientPoint(Point clientPoint, RectangleShape worldExtent, int screenWidth, int screenHeight)
        {
            // Any exception from the conversion becomes null, so callers must test for null, as
            // the pixel overload of GetMapDistance does.
            try
            {
                var clientPointF = new ScreenPointF(clientPoint.X, clientPoint.Y);
                return ExtentHelper.ToWorldCoordinate(worldExtent, clientPointF, screenWidth, screenHeight);
            }
            catch { return null; }
        }

        public static Point GetClientPointFromMapPoint(PointShape mapPoint, RectangleShape worldExtent, int screenWidth, int screenHeight)
        {
            var clientPoint = ExtentHelper.ToScreenCoordinate(worldExtent, mapPoint, screenWidth, screenHeight);
            // The int cast truncates toward zero: 12.7 becomes 12 and -0.5 becomes 0.
            return new Point((int)clientPoint.X, (int)clientPoint.Y);
        }

        public static double GetMapDistance(int pixels, RectangleShape worldExtent, int screenWidth, int screenHeight, GeographyUnitEx geographyUnit, DistanceUnitEx distanceUnit)
        {
            // Measures a horizontal run of the given length along the top pixel row, starting at
            // the top-left corner. If either conversion fails, 0 is returned.
            var mapPoint1 = GetMapPointFromClientPoint(new Point(0, 0), worldExtent, screenWidth, screenHeight);
            var mapPoint2 = GetMapPointFromClientPoint(new Point(pixels, 0), worldExtent, screenWidth, screenHeight);
            if ((mapPoint1 != null) && (mapPoint2 != null))
            {
                return mapPoint1.GetDistanceTo(mapPoint2, (GeographyUnit)geographyUnit, (DistanceUnit)distanceUnit);
            }
            return 0;
        }

        public static GeoSize GetMapDistance(PointShape mapPoint, double mapDistance, GeographyUnitEx geographyUnit, DistanceUnitEx distanceUnit)
        {
            // Turns a ground distance into width and height offsets in the map's own units. For
            // decimal degrees the longitude span depends on the latitude of mapPoint, while the
            // latitude span does not. Any other unit throws NotSupportedException.
            switch (geographyUnit)
            {
                case GeographyUnitEx.Feet:
                case GeographyUnitEx.Meter:
                    // For Meter and Feet the same value is returned for width and height. The
                    // distance is converted to the map's own unit, metres or feet.
                    var distance = ConvertDistance(mapDistance, distanceUnit, geographyUnit == GeographyUnitEx.Feet ? DistanceUnitEx.Feet : DistanceUnitEx.Meter);
                    return new GeoSize(distance, distance);
                case GeographyUnitEx.DecimalDegree:
                    var width = DecimalDegreesHelper.GetLongitudeDifferenceFromDistance(mapDistance, (DistanceUnit)distanceUnit, mapPoint.Y);
                    var height = DecimalDegreesHelper.GetLatitudeDifferenceFromDistance(mapDistance, (DistanceUnit)distanceUnit);
                    return new GeoSize(width, height);
                default:
                    throw new NotSupportedException("Brak wpsarcia dla jednostki: " + geographyUnit.ToName());
            }
        }

        public static RectangleShape GetBoundingBoxOfItems(IEnumerable<BaseShape> shapes)
        {
            // A null sequence throws, and an empty one returns a default RectangleShape.
            if (shapes == null)
            {
                throw new ArgumentNullException("shapes");
            }

            if(!shapes.Any())
            {
                return new RectangleShape();
            }

            // The extremes start at the opposite limits so the first box sets all four values. If
            // every item is null, the loop never runs and these limits go unchanged into the
            // result.
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            RectangleShape boundingBox = null;

            foreach(var shape in shapes.Where(item => item != null))
            {
                // A rectangle is used as it is, and any other shape contributes its own bounding
                // box.
                if (shape is RectangleShape) boundingBox = shape as RectangleShape;
                else boundingBox = shape.GetBoundingBox();

                if(boundingBox.LowerLeftPoint.X < minX) minX = boundingBox.LowerLeftPoint.X;
                if(boundingBox.LowerRightPoint.X > maxX) maxX = boundingBox.LowerRightPoint.X;
                if(boundingBox.LowerLeftPoint.Y < minY) minY = boundingBox.LowerLeftPoint.Y;
                if (boundingBox.UpperLeftPoint.Y > maxY) maxY = boundingBox.UpperLeftPoint.Y;
            }

            // The argument order is upper-left X, upper-left Y, lower-right X, lower-right Y.
            return new RectangleShape(minX, maxY, maxX, minY);
        }

        /// <summary>
        /// Returns the direction from A to B in radians, measured counterclockwise from the
        /// positive X axis, with no offset.
        /// </summary>
        public static double GetVerticesAngle(Vertex vertexA, Vertex vertexB)
        {
            return GetVerticesAngle(vertexA, vertexB, false, 0);
        }

        public static double GetVerticesAngle(Vertex vertexA, Vertex vertexB, bool clockwise, double zeroOffset)
        {
            double result;

            // Atan2 returns a value in (-π, π]. The next test adds 2π when B lies below A, which
            // moves the range to [0, 2π). Example: A(0,0), B(0,-1) gives -π/2, then 3π/2. If A
            // equals B, 0/0 gives NaN, the test is false and the result stays 0.
            result = Math.Atan2(vertexB.Y - vertexA.Y, vertexB.X - vertexA.X);
            double distance = vertexA.GetSimpleDistanceTo(vertexB);

            if ((vertexB.Y - vertexA.Y) / distance < 0)
            {
                result += Math.PI * 2.0d;
            }

            // Mirrors the direction: π/2 becomes 3π/2, and 0 becomes 2π, which the last check
            // turns back into 0.
            if (clockwise)
            {
                result = (Math.PI * 2.0) - result; 
            }

            // Moves the zero direction, wrapping once into the range. Example: π/4 with an offset
            // of π/2 gives -π/4, then 7π/4.
            if(zeroOffset != 0)
            {
                result = result - zeroOffset;
                if (result < 0) result += (Math.PI * 2.0);
                else if (result > (Math.PI * 2.0)) result -= (Math.PI * 2.0);
            }
            
            // The rounding to five decimals makes values within about 5e-6 below 2π count as a
            // full turn, which becomes 0.
            if (Math.Round(result, 5) >= (Math.PI * 2.0))
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Returns the turn at B from segment AB to segment BC. Atan2 of the normalised cross and
        /// dot products lies in (-π, π], and adding π shifts it to (0, 2π]. Example: A(0,0),
        /// B(1,0), C(2,0) gives π, and C(1,1) gives 3π/2. A zero-length segment divides by zero.
        /// </summary>
        public static double GetVerticesAngle(Vertex vertexA, Vertex vertexB, Vertex vertexC)
        {
            Vertex AB = new Vertex(vertexB.X - vertexA.X, vertexB.Y - vertexA.Y);
            Vertex BC = new Vertex(vertexC.X - vertexB.X, vertexC.Y - vertexB.Y);
            double dot = (AB.X * BC.X + AB.Y * BC.Y);
            double cross = (AB.X * BC.Y - BC.X * AB.Y);

            double alpha = Math.Sqrt(Math.Pow(AB.X, 2) + Math.Pow(AB.Y, 2));
            double beta = Math.Sqrt(Math.Pow(BC.X, 2) + Math.Pow(BC.Y, 2));
            double cos = dot / (alpha * beta);
            return Math.Atan2(cross / (alpha * beta), cos) + Math.PI;
        }

        /// <summary>
        /// Removes duplicates, sorts by direction from center, then rotates the list so it starts
        /// just after the widest angular gap, including the gap from the last vertex back to the
        /// first. Example: angles 0.1, 0.2 and 6.0 give gaps of about 0.38, 0.1 and 5.8, so the
        /// order becomes 6.0, 0.1, 0.2.
        /// </summary>
        public static List<Vertex> OrderVerticesByAngle(IEnumerable<Vertex> vertices, Vertex center)
        {
            var distictList = vertices.Distinct().ToList();
            Dictionary<Vertex, double> verticesAngles = new Dictionary<Vertex, double>(distictList.Count);
            foreach (var item in distictList)
            {
                double angle = GetVerticesAngle(center, item);
                verticesAngles.Add(item, angle);
            }

            distictList = distictList.OrderBy(item => verticesAngles[item]).ToList();

            int indexOfTheLargestAngle = 0;
            double theLargestAngle = 0;

            for (int i = 0; i < distictList.Count; i++)
            {
                Vertex prev = (i == 0 ? distictList.Last() : distictList[i - 1]);
                double prevAngle = verticesAngles[prev];
                Vertex act = distictList[i];
                double actAngle = verticesAngles[act];

                double diff = (prevAngle < actAngle ? Math.Abs(actAngle - prevAngle) : ((Math.PI * 2.0) - prevAngle + actAngle));

                if (diff > theLargestAngle)
                {
                    theLargestAngle = diff;
                    indexOfTheLargestAngle = i;
                }
            }

            return distictList.Skip(indexOfTheLargestAngle).Concat(distictList.Take(indexOfTheLargestAngle)).ToList();
        }

        /// <summary>
        /// Keys are reordered by the list overload, and each key keeps its own value in the new
        /// dictionary.
        /// </summary>
        public static Dictionary<Vertex, T> OrderVerticesByAngle<T>(IDictionary<Vertex, T> vertices, Vertex center)
        {
            return OrderVerticesByAngle(vertices.Keys, center).ToDictionary(item => item, item => vertices[item]);
        }

        /// <summary>
        /// Starts from the first feature, so an empty sequence throws from ElementAt. On ties, or
        /// when every distance is 0, the earlier feature is kept. Distances are measured in metres
        /// from the shape of centerFeature.
        /// </summary>
        public static Feature GetFurthestFeature(Feature centerFeature, IEnumerable<Feature> features, GeographyUnitEx geographyUnit)
        {
            Feature result = features.ElementAt(0);
            double longestDist = 0;

            foreach(var item in features)
            {
                double dist = centerFeature.GetShape().GetDistanceTo(item, (GeographyUnit)geographyUnit, DistanceUnit.Meter);
                if(dist > longestDist)
                {
                    longestDist = dist;
                    result = item;
                }
            }

            return result;
        }

        public static string GetScaleDescription(string scaleName, double scaleValue)
        {
            // The rounding happens before both formatting and the label lookup, so 90141.3 matches
            // the 90141 key.
            scaleValue = Math.Round(scaleValue, ZOOM_LEVEL_SCALE_DECIMAL_DIGITS);
            var scaleValueStr = ConvertHelper.ToString(scaleValue);
            string result = string.Format(ZOOM_LEVEL_DESCR_MASK, scaleName, scaleValueStr);
            if (scalesLabels.Keys.Contains(scaleValue))
            {
                result = result + " - " + scalesLabels[scaleValue];
            }
            return result;
        }

        public static string GetLayerDefaultColumnName(FeatureLayerWrp featureLayer)
        {
            // Opens the layer if it is closed and leaves it open. The method prefers the first
            // column whose name contains "NAZWA", using a case-sensitive match, then falls back to
            // the first column. It returns null when the layer has no columns.
            if(!featureLayer.IsOpen)
            {
                featureLayer.Open();
            }
            var layerColumns = featureLayer.FeatureSource.GetColumns();
            if (layerColumns.Any())
            {
                var nameColumn = layerColumns.Where(item => item.ColumnName.Contains("NAZWA")).FirstOrDefault();
                if(nameColumn == null) return layerColumns.First().ColumnName;
                return nameColumn.ColumnName;
            }
            return null;
        }

        #endregion
    }
}
