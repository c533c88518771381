// Stand-in for the parts of the map library that the map core's helpers, MLP converters and
// configuration call: extent/screen arithmetic (ExtentHelper), degree/distance arithmetic
// (DecimalDegreesHelper), unit conversion (Conversion), ellipses, geometry collections, rotation,
// a feature from well-known text and the value style (styles chosen by a column's value). The
// geometry work is done by NetTopologySuite.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Geometries.Utilities;
using NetTopologySuite.Utilities;

namespace ThinkGeo.MapSuite.Core
{
    public partial class Feature
    {
        public Feature(string wellKnownText)
            : this(wellKnownText, Guid.NewGuid().ToString())
        { }
    }

    public abstract partial class BaseShape
    {
        public double GetDistanceTo(Feature targetFeature, GeographyUnit shapeUnit, DistanceUnit distanceUnit)
        {
            return this.GetDistanceTo(targetFeature.GetShape(), shapeUnit, distanceUnit);
        }

        /// <summary>Rotates the shape in place about the pivot, counter-clockwise by the angle in degrees.</summary>
        public void Rotate(PointShape pivotPoint, float degreeAngle)
        {
            AffineTransformation rotation = AffineTransformation.RotationInstance(degreeAngle * Math.PI / 180.0, pivotPoint.X, pivotPoint.Y);
            this.LoadFromGeometry(rotation.Transform(this.ToGeometry()));
        }
    }

    /// <summary>An ellipse (or circle) around a centre, held as a polygon of its outline.</summary>
    public class EllipseShape : AreaBaseShape
    {
        private const int OutlinePoints = 72;

        private Polygon polygon;

        public EllipseShape() { }

        public EllipseShape(PointShape center, double radius, GeographyUnit shapeUnit, DistanceUnit unitOfRadius)
            : this(center, radius, radius, shapeUnit, unitOfRadius)
        { }

        public EllipseShape(PointShape center, double horizontalRadius, double verticalRadius, GeographyUnit shapeUnit, DistanceUnit unitOfRadius)
        {
            Func<Coordinate, Coordinate> back;
            Point planarCenter = (Point)UnitMath.ToMeterPlane(shapeUnit, out back, Factory.CreatePoint(new Coordinate(center.X, center.Y)))[0];

            GeometricShapeFactory shapeFactory = new GeometricShapeFactory(Factory);
            shapeFactory.NumPoints = OutlinePoints;
            shapeFactory.Centre = planarCenter.Coordinate;
            shapeFactory.Width = 2 * UnitMath.ToMeters(horizontalRadius, unitOfRadius);
            shapeFactory.Height = 2 * UnitMath.ToMeters(verticalRadius, unitOfRadius);
            this.polygon = (Polygon)UnitMath.Transform(shapeFactory.CreateEllipse(), back);
        }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Polygon; }

        internal override Geometry ToGeometry() { return this.polygon; }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            this.polygon = geometry as Polygon ?? (Polygon)geometry.ConvexHull();
        }
    }

    /// <summary>Shapes of any kind held together.</summary>
    public class GeometryCollectionShape : BaseShape
    {
        private readonly Collection<BaseShape> shapes = new Collection<BaseShape>();

        public Collection<BaseShape> Shapes { get { return this.shapes; } }

        public override WellKnownType GetWellKnownType() { return WellKnownType.Invalid; }

        internal override Geometry ToGeometry()
        {
            return Factory.CreateGeometryCollection(this.shapes.Select(item => item.ToGeometry()).ToArray());
        }

        internal override void LoadFromGeometry(Geometry geometry)
        {
            this.shapes.Clear();
            for (int i = 0; i < geometry.NumGeometries; i++)
                this.shapes.Add(FromGeometry(geometry.GetGeometryN(i)));
        }
    }

    public static class Conversion
    {
        public static double ConvertMeasureUnits(double amount, DistanceUnit fromUnit, DistanceUnit toUnit)
        {
            return UnitMath.FromMeters(UnitMath.ToMeters(amount, fromUnit), toUnit);
        }
    }

    public static class DecimalDegreesHelper
    {
        private const double MetersPerDegree = 111319.49079327357;

        /// <summary>Degrees of latitude that the distance spans.</summary>
        public static double GetLatitudeDifferenceFromDistance(double distance, DistanceUnit distanceUnit)
        {
            return UnitMath.ToMeters(distance, distanceUnit) / MetersPerDegree;
        }

        /// <summary>Degrees of longitude that the distance spans at the given latitude.</summary>
        public static double GetLongitudeDifferenceFromDistance(double distance, DistanceUnit distanceUnit, double latitude)
        {
            return UnitMath.ToMeters(distance, distanceUnit) / (MetersPerDegree * Math.Cos(latitude * Math.PI / 180.0));
        }
    }

    /// <summary>Arithmetic between a map extent and the screen (or page) that shows it.</summary>
    public static class ExtentHelper
    {
        private const double InchesPerMeter = 39.3701;
        private const double DefaultDpi = 96;

        public static PointShape ToWorldCoordinate(RectangleShape worldExtent, ScreenPointF screenPoint, int screenWidth, int screenHeight)
        {
            double x = worldExtent.MinX + screenPoint.X * worldExtent.Width / screenWidth;
            double y = worldExtent.MaxY - screenPoint.Y * worldExtent.Height / screenHeight;
            return new PointShape(x, y);
        }

        public static ScreenPointF ToScreenCoordinate(RectangleShape worldExtent, PointShape worldPoint, int screenWidth, int screenHeight)
        {
            return ToScreenCoordinate(worldExtent, worldPoint.X, worldPoint.Y, screenWidth, screenHeight);
        }

        public static ScreenPointF ToScreenCoordinate(RectangleShape worldExtent, double worldX, double worldY, int screenWidth, int screenHeight)
        {
            float x = (float)((worldX - worldExtent.MinX) * screenWidth / worldExtent.Width);
            float y = (float)((worldExtent.MaxY - worldY) * screenHeight / worldExtent.Height);
            return new ScreenPointF(x, y);
        }

        /// <summary>The extent grown on one side so that it has the screen's width to height ratio.</summary>
        public static RectangleShape GetDrawingExtent(RectangleShape worldExtent, float screenWidth, float screenHeight)
        {
            double ratio = screenWidth / screenHeight;
            double width = worldExtent.Width, height = worldExtent.Height;
            if (width / height > ratio)
                height = width / ratio;
            else
                width = height * ratio;
            PointShape center = worldExtent.GetCenterPoint();
            return new RectangleShape(center.X - width / 2, center.Y + height / 2, center.X + width / 2, center.Y - height / 2);
        }

        public static double GetScale(RectangleShape worldExtent, float screenWidth, GeographyUnit mapUnit)
        {
            return GetScale(worldExtent, screenWidth, mapUnit, (float)DefaultDpi);
        }

        /// <summary>The scale denominator: metres of the extent's width per metre of screen.</summary>
        public static double GetScale(RectangleShape worldExtent, float screenWidth, GeographyUnit mapUnit, float dpi)
        {
            double widthInMeters = worldExtent.Width;
            if (mapUnit == GeographyUnit.Feet)
                widthInMeters *= 0.3048;
            else if (mapUnit == GeographyUnit.DecimalDegree)
                widthInMeters = new PointShape(worldExtent.MinX, worldExtent.GetCenterPoint().Y)
                    .GetDistanceTo(new PointShape(worldExtent.MaxX, worldExtent.GetCenterPoint().Y), GeographyUnit.DecimalDegree, DistanceUnit.Meter);
            return widthInMeters / screenWidth * dpi * InchesPerMeter;
        }
    }

    /// <summary>The styles that draw the features whose column holds the item's value.</summary>
    [Serializable]
    public class ValueItem
    {
        public ValueItem() : this(string.Empty) { }
        public ValueItem(string value) { Value = value; }

        public string Value { get; set; }
        public Collection<Style> CustomStyles { get; private set; } = new Collection<Style>();
    }

    /// <summary>Draws each feature with the styles of the item whose value its column holds.</summary>
    [Serializable]
    public class ValueStyle : Style
    {
        public string ColumnName { get; set; }
        public Collection<ValueItem> ValueItems { get; private set; } = new Collection<ValueItem>();

        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            var list = features.ToList();
            foreach (var item in ValueItems)
            {
                var matching = list.Where(feature => feature.ColumnValues.ContainsKey(ColumnName) && feature.ColumnValues[ColumnName] == item.Value).ToList();
                if (matching.Count == 0) continue;
                // This stub draws the matching features only with the item's custom styles. The
                // library's value item also carries default area, line, point and text styles, and
                // the library's value style draws with those as well.
                foreach (var style in item.CustomStyles)
                    style.Draw(matching, canvas, labelsInThisLayer, labelsInAllLayers);
            }
        }

        protected override Collection<string> GetRequiredColumnNamesCore()
        {
            var names = base.GetRequiredColumnNamesCore();
            if (!string.IsNullOrEmpty(ColumnName) && !names.Contains(ColumnName)) names.Add(ColumnName);
            foreach (var item in ValueItems)
                foreach (var style in item.CustomStyles)
                    foreach (var name in style.GetRequiredColumnNames())
                        if (!names.Contains(name)) names.Add(name);
            return names;
        }
    }
}
