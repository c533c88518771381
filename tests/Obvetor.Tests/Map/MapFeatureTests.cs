/*
 * Tests how map features are built from outside data. A PspKogFeature read from a DataTable row
 * becomes a Feature with map column names and a point projected from WGS 84 into the map system.
 * An MLP elliptical area is turned into a shape and projected to check its size. Search matches
 * list their column names, and an in-memory layer search finds a chosen column whatever the case
 * of its name.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess.Implementation;
using Obvetor.Geo.Common.Search;
using Obvetor.Geo.Mlp;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Mlp.Converters;
using Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.Search;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.Map
{
    public class MapFeatureTests
    {
        [Fact]
        public void KogFeature_FromADatabaseRow_IsAMapFeatureInTheMapSystem()
        {
            var table = new DataTable();
            // The string columns come first, then the id and the two coordinates as long and
            // double, matching the order of the values in the one row.
            foreach (string name in new[] { "kog_type_name", "kog_name", "kog_building_number", "kog_apartment_number",
                "kog_street", "kog_locality", "kog_commune", "kog_district", "kog_ou_name" })
                table.Columns.Add(name, typeof(string));
            table.Columns.Add("kog_id", typeof(long));
            table.Columns.Add("kog_longitude", typeof(double));
            table.Columns.Add("kog_latitude", typeof(double));
            table.Rows.Add("Szkoła", "SP 3", "12", "3", "Długa", "Wola", "Wola", "warszawski", "JRG 1", 12000005L, 19.0, 52.0);

            var kog = new PspKogFeature();
            using (IDataReader reader = table.CreateDataReader())
            {
                // LoadData reads the current row, so the reader is moved onto it first.
                reader.Read();
                kog.LoadData(new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, ""), reader);
            }
            Feature feature = kog.ToFeature();

            // The feature id is kog_id as text, and the name joins kog_name with the building and
            // apartment numbers as "SP 3 (12/3)". The source column names are not kept.
            Assert.Equal("12000005", feature.Id);
            Assert.Equal("SP 3 (12/3)", feature.ColumnValues["NAZWA"]);
            Assert.Equal("Długa", feature.ColumnValues["ULICA"]);
            Assert.False(feature.ColumnValues.ContainsKey("kog_name"));
            // WGS 84 (19 E, 52 N) lies on EPSG:2180's central meridian.
            var point = (PointShape)feature.GetShape();
            // EPSG:2180 gives its central meridian a false easting of 500000 m, so X equals that
            // to one decimal place.
            Assert.Equal(500000.0, point.X, 1);
            Assert.Equal(459309.2, point.Y, 1);
        }

        [Fact]
        public void MlpEllipticalArea_IsDrawnWithItsSemiAxesAsRadii()
        {
            // The MLP text puts latitude 52N in X and longitude 19E in Y, with a 200 m semi-major
            // axis and a 100 m semi-minor axis at angle 0.
            var ellipse = (MlpEllipticalArea)MlpShapeFactory.CreateShape(
                "<EllipticalArea><coord><X>52N</X><Y>19E</Y></coord><angle>0</angle><semiMajor>200</semiMajor><semiMinor>100</semiMinor></EllipticalArea>");

            // Measured in the map's metres: the minor axis across, the major axis north-south.
            var box = ShapeSridConverter.DefaultConverter.Convert(new MlpEllipticalAreaConverter().Convert(ellipse)).GetBoundingBox();
            // With the semi-axes as radii, the full axes are 200 m across and 400 m north-south,
            // and each range allows 2.5 percent either way.
            Assert.InRange(box.Width, 195, 205);
            Assert.InRange(box.Height, 390, 410);
        }

        [Fact]
        public void SearchMatch_WithoutColumnNames_HasAnEmptyColumnList()
        {
            // The layer search builds its matches without column names; the results grid shows them.
            var match = new SearchMatch(new Feature(new PointShape(1, 2)), null);
            // A null column list gives an empty string, and names that are given are joined with a
            // comma and a space.
            Assert.Equal(string.Empty, match.ColumnsNamesSequence);
            Assert.Equal("A, B", new SearchMatch(new Feature(new PointShape(1, 2)), null, new[] { "A", "B" }).ColumnsNamesSequence);
        }

        [Fact]
        public void LayerSearch_GreaterInAChosenColumnNamedInAnotherCase_FindsTheFeature()
        {
            // The search offers the column names of all layers, so another layer may spell this one "LICZBA".
            var feature = new Feature(new PointShape(1, 2), new Dictionary<string, string> { { "Liczba", "5" } });
            var layer = new InMemoryFeatureLayerWrp(new[] { new FeatureSourceColumn("Liczba", "Integer", 10) }, new[] { feature });
            layer.Open();

            // Searches the LICZBA column only, for values greater than 3. The feature's 5
            // qualifies, and the match names the column as the search spelled it.
            var matches = layer.FeatureSource.Search("3", SearchCondition.Greater, false, SearchColumnsKind.Specified, new List<string> { "LICZBA" });

            Assert.Equal(new[] { "LICZBA" }, Assert.Single(matches).ColumnsNames);
        }
    }
}
