/*
 * Feeds XML fragments to MlpShapeFactory and checks that each root element yields its shape type,
 * with coordinates, identifier, defaults and units read. It also checks how unknown, malformed and
 * incomplete input fail, each in its own way.
 */
using System;
using System.Xml;
using Obvetor.Geo.Mlp;
using Xunit;

namespace Obvetor.Tests.Geo
{
    public class MlpTests
    {
        [Fact]
        public void ShapeFactory_BuildsEachShapeFromItsXml()
        {
            // Hemisphere letters are parsed off: 52.5N reads as 52.5, and with no reference system
            // in the XML the shape reports EPSG:4326.
            var point = (MlpPoint)MlpShapeFactory.CreateShape("<Point><gid>p1</gid><coord><X>52.5N</X><Y>21.25E</Y></coord></Point>");
            Assert.Equal("p1", point.Id);
            Assert.Equal(52.5, point.Coord.X);
            Assert.Equal(21.25, point.Coord.Y);
            Assert.Equal("EPSG:4326", point.Srid);

            var box = (MlpBox)MlpShapeFactory.CreateShape("<Box><coord><X>1</X><Y>2</Y></coord><coord><X>3</X><Y>4S</Y></coord></Box>");
            Assert.Equal(1, box.Coord1.X);
            // S makes the value negative: 4S reads as -4.
            Assert.Equal(-4, box.Coord2.Y);

            var polygon = (MlpPolygon)MlpShapeFactory.CreateShape(
                "<Polygon><outerBoundaryIs><LinearRing><coord><X>0</X><Y>0</Y></coord><coord><X>0</X><Y>1</Y></coord>"
                + "<coord><X>1</X><Y>1</Y></coord></LinearRing></outerBoundaryIs></Polygon>");
            Assert.True(polygon.Validate());
            Assert.Equal(3, polygon.OuterRing.Coords.Count);

            var multi = (MlpMultiPolygon)MlpShapeFactory.CreateShape(
                "<MultiPolygon><CircularArea><coord><X>1</X><Y>2</Y></coord><radius>3</radius><distanceUnit>Kilometers</distanceUnit></CircularArea></MultiPolygon>");
            // A CircularArea is accepted as a member of a MultiPolygon; the plural Kilometers maps
            // to Kilometer.
            var circle = (MlpCircularArea)Assert.Single(multi.Polygons);
            Assert.Equal(3, circle.Radius);
            Assert.Equal(MlpDistanceUnit.Kilometer, circle.DistanceUnit);
        }

        [Fact]
        public void ShapeFactory_RejectsUnknownAndMalformedShapes()
        {
            // An unknown root gives null, broken XML lets XmlException through, a Point with no
            // coord throws ApplicationException, and a one-coordinate LineString is built but
            // fails Validate.
            Assert.Null(MlpShapeFactory.CreateShape("<Triangle/>"));
            Assert.Throws<XmlException>(() => MlpShapeFactory.CreateShape("<Point><coord>"));
            Assert.Throws<ApplicationException>(() => MlpShapeFactory.CreateShape("<Point/>"));
            Assert.False(MlpShapeFactory.CreateShape("<LineString><coord><X>1</X><Y>2</Y></coord></LineString>").Validate());
        }
    }
}
