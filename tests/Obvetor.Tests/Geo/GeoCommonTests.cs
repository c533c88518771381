/*
 * Exercises the shared geo types, one behaviour per test: cancellable change events on GeoList,
 * rectangle intersection, XML round trips of extents under a comma-decimal culture, and
 * degree-minute-second text in both directions. It also covers attribute-driven XML mapping,
 * dictionary serialization, address parsing and matching, range change events and tile merging.
 * Each test builds its own objects, so none depends on another's state. The one test that changes
 * the thread culture puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using System.Threading;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Xml;
using Xunit;

namespace Obvetor.Tests.Geo
{
    public class GeoCommonTests
    {
        [Fact]
        public void GeoList_LeavesOutCancelledItemsAndReportsTheRest()
        {
            // Two items; the Remove handler below marks "ID" as cancelled, so only "name" should
            // leave the list.
            var list = new GeoList<string> { "ID", "name" };
            var changed = new List<GeoListChangedEventArgs<string>>();
            // CancelledItems is filled during ListChanging, before anything is removed, which is
            // how a listener vetoes single items of a bulk removal.
            list.ListChanging += (s, e) => { if (e.Action == GeoListAction.Remove) e.CancelledItems.Add("ID"); };
            list.ListChanged += (s, e) => changed.Add(e);

            // RemoveAll raises one ListChanged for the removal, so the insert that follows becomes
            // changed[1]; its Items list only the item that actually went.
            list.RemoveAll(new[] { "ID", "name" });
            list.Insert(0, "x");

            // Trace: ["ID","name"] minus "name" leaves ["ID"], then inserting "x" at 0 gives
            // ["x","ID"].
            Assert.Equal(new[] { "x", "ID" }, list);
            Assert.Equal(GeoListAction.Remove, changed[0].Action);
            Assert.Equal(new[] { "name" }, changed[0].Items);
            Assert.Equal(GeoListAction.Insert, changed[1].Action);
            Assert.Equal(0, changed[1].Index);
        }

        [Fact]
        public void GeoRectangle_IntersectKeepsTheOverlapAndEmptiesWithoutOne()
        {
            // Arguments run XMin, XMax, YMin, YMax, in the order the assertion below reads them
            // back.
            var rectangle = new GeoRectangle(0, 10, 0, 10);
            // Overlap of x 0..10 with 5..20 is 5..10, and of y 0..10 with -5..5 is 0..5; the
            // rectangle is changed in place.
            rectangle.Intersect(new GeoRectangle(5, 20, -5, 5));
            Assert.Equal(new[] { 5.0, 10, 0, 5 }, new[] { rectangle.XMin, rectangle.XMax, rectangle.YMin, rectangle.YMax });

            // The remaining 5..10 by 0..5 shares nothing with 30..40, so the result is an empty
            // rectangle rather than an exception.
            rectangle.Intersect(new GeoRectangle(30, 40, 30, 40));
            Assert.True(rectangle.IsEmpty);
        }

        [Fact]
        public void GeoExtent_RoundTripsThroughXmlWhateverTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Polish culture writes decimals with a comma, so a writer or reader that used the
            // current culture would not give back 21.25 and 52.1.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                var extent = new GeoExtent(Guid.NewGuid(), "Centrum", new GeoRectangle(19.5, 21.25, 52.1, 52.375));
                var element = new XElement("extent");
                extent.WriteXml(element);

                var read = new GeoExtent();
                read.ReadXml(element);

                Assert.Equal(extent.Id, read.Id);
                Assert.Equal(21.25, read.Extent.XMax);
                Assert.Equal(52.1, read.Extent.YMin);
            }
            finally
            {
                // Restores the thread culture even when an assertion fails, so later tests on this
                // thread format numbers as before.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CoordinatesConverter_WritesAndReadsDegreesMinutesSeconds()
        {
            // Latitude first: of the point (21.0125, 52.5), the second value, 52.5, is written
            // before the first.
            var converter = new CoordinatesConverter(CoordinatesFormat.DegreesMinutesSeconds, CoordinatesOrder.LatitudeFirst);
            string text = converter.ToString(new GeoPoint(21.0125, 52.5));

            string[] parts = text.Split(';');
            // 52.5 is 52° plus 0.5 × 60 = 30 minutes and 0 seconds; the seconds may carry
            // decimals, so only the start is checked.
            Assert.StartsWith("52° 30' 00", parts[0]);
            // 21.0125 is 21° 0' 45" (0.0125 × 3600 = 45 s); reading it back must land within six
            // decimals.
            Assert.Equal(21.0125, converter.FromString(parts[1]), 6);
        }

        [Fact]
        public void CoordinatesConverter_ReadsTheMinusOnTheDegreesAsTheWholeValuesSign()
        {
            // The minus covers the whole value: -12° 30' is -(12 + 0.5), not -12 + 0.5 = -11.5.
            Assert.Equal(-12.5, CoordinatesConverter.FromStringDms("-12° 30' 00\""), 6);
            // With zero degrees the sign can only come from the text, since -0 and 0 are the same
            // number.
            Assert.Equal(-0.5, CoordinatesConverter.FromStringDms("-00° 30' 00\""), 6);
            Assert.Equal(-12.5, CoordinatesConverter.FromStringDm("-12° 30'"), 6);
        }

        [Fact]
        public void CoordinatesConverter_WritesANegativeValueAsItsSignAndTheUnsignedParts()
        {
            Assert.StartsWith("-12° 30' 00", CoordinatesConverter.ToStringDms(-12.5));
            Assert.StartsWith("-12° 30", CoordinatesConverter.ToStringDm(-12.5));
            // Round trip through the zero-degree case, where the written sign is all that carries
            // the negative.
            Assert.Equal(-0.5, CoordinatesConverter.FromStringDms(CoordinatesConverter.ToStringDms(-0.5)), 6);
        }

        /// <summary>
        /// Mapping target for XmlParser; each XmlMap attribute sets the XML name a property is read
        /// from, or with MinOccurs 0 lets it be absent.
        /// </summary>
        public class Target
        {
            /// <summary>
            /// The dotted name reaches attribute B of element A, matched here despite the differing
            /// case.
            /// </summary>
            [XmlMap(Name = "a.b")]
            public int Nested { get; set; }

            [XmlMap(Name = "item")]
            public List<string> Items { get; set; }

            [XmlMap(MinOccurs = 0)]
            public string Missing { get; set; }
        }

        [Fact]
        public void XmlParser_MapsNestedNamesListsAndAttributes()
        {
            var target = new Target();
            new XmlParser().ParseXml("<r><A B=\"7\"/><item>x</item><item>y</item></r>", target);

            // Values come from attribute B and the two item elements; Missing stays null because
            // it may be absent.
            Assert.Equal(7, target.Nested);
            Assert.Equal(new[] { "x", "y" }, target.Items);
            Assert.Null(target.Missing);
            // Without element A the required Nested value is missing, and the parser throws rather
            // than leaving 0.
            Assert.Throws<ApplicationException>(() => new XmlParser().ParseXml("<r><item>x</item></r>", new Target()));
        }

        public class Settings
        {
            /// <summary>
            /// A public field, so XmlSerializer writes it; XmlSerializer cannot handle a plain
            /// generic dictionary, so this type has to serialize itself.
            /// </summary>
            public SerializableDictionary<long, string> States = new SerializableDictionary<long, string>();
        }

        [Fact]
        public void SerializableDictionary_RoundTripsThroughXmlSerializer()
        {
            var settings = new Settings();
            settings.States.Add(7, "Checked");
            // A negative key and an empty value check that edge entries survive the trip.
            settings.States.Add(-1, "");
            var serializer = new XmlSerializer(typeof(Settings));
            var writer = new StringWriter();
            serializer.Serialize(writer, settings);

            var read = (Settings)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(settings.States, read.States);
        }

        [Fact]
        public void GeoAddress_ReadsTypedPartsAndMatchesFullerAddresses()
        {
            // A three-part comma list reads as locality, road and building number; two parts read
            // as road and number.
            var query = new GeoAddress("Warszawa, Marszałkowska, 10a");
            Assert.Equal(new[] { "Warszawa", "Marszałkowska", "10a" }, new[] { query.LocalityName, query.RoadName, query.BuildingNumber });
            Assert.Equal("Marszałkowska", new GeoAddress("Marszałkowska, 10").RoadName);
            // Whitespace alone yields no parts.
            Assert.True(new GeoAddress(" ").IsEmpty);

            // Differs from the query in case ("WARSZAWA", "10A") and has a post code the query
            // lacks.
            var found = new GeoAddress { LocalityName = "WARSZAWA", RoadName = "Marszałkowska", BuildingNumber = "10A", PostCode = "00-001" };
            // The two flags decide the outcome: only true, false accepts this fuller, differently
            // cased address as a match.
            Assert.True(found.Equals(query, true, false));
            Assert.False(found.Equals(query, true, true));
            Assert.False(found.Equals(query, false, false));
        }

        [Fact]
        public void DateTimeRange_RaisesModifyingThenModifiedOnlyOnARealChange()
        {
            var begin = new DateTime(2026, 1, 1);
            var range = new DateTimeRange(begin, begin.AddDays(1));
            var events = new List<string>();
            range.Modifying += (s, e) => events.Add("modifying " + range.Begin.Day);
            range.Modified += (s, e) => events.Add("modified " + range.Begin.Day);

            // Setting the same value raises no event at all.
            range.Begin = begin;
            // Modifying sees the old day 1 and Modified the new day 2, as the recorded strings
            // show.
            range.Begin = begin.AddDays(1);

            Assert.Equal(new[] { "modifying 1", "modified 2" }, events);
        }

        /// <summary>
        /// Builds a 4 × 4 tile of one colour covering x from xMin to xMin + 10 and y from 0 to 10.
        /// </summary>
        static GeoBitmapTile Tile(double xMin, System.Drawing.Color color)
        {
            var bitmap = new System.Drawing.Bitmap(4, 4);
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                graphics.Clear(color);
            return new GeoBitmapTile(1, 1000, new GeoRectangle(xMin, xMin + 10, 0, 10), new GeoBitmap(bitmap, true));
        }

        [Fact]
        public void GeoBitmapTileArray_CombinesTilesByTheirPlaceIntoOneHalfSizeTile()
        {
            // The right-hand tile is listed first, so the merge has to place tiles by their boxes,
            // not by their order.
            var tiles = new[] { Tile(10, System.Drawing.Color.Blue), Tile(0, System.Drawing.Color.Red) };

            using (var merged = new GeoBitmapTileArray(tiles).Combine())
            using (var image = merged.Bitmap.Image)
            {
                Assert.Equal(new[] { 0.0, 20, 0, 10 }, new[] { merged.BoundingBox.XMin, merged.BoundingBox.XMax, merged.BoundingBox.YMin, merged.BoundingBox.YMax });
                // Two 4 × 4 tiles side by side make 8 × 4; the combined tile is half that, 4 × 2.
                Assert.Equal(new System.Drawing.Size(4, 2), image.Size);
                // Left column red, right column blue.
                Assert.True(image.GetPixel(0, 1).R > image.GetPixel(0, 1).B);
                Assert.True(image.GetPixel(3, 1).B > image.GetPixel(3, 1).R);
            }
        }
    }
}
