/*
 * Tests the wrappers around ThinkGeo MapSuite styles, zoom levels and overlays. An area style
 * written to XML in full mode is read back with its colours, pen, offset and nested style, and a
 * text style keeps a chosen column named like its sample text. A printable layer draws with its
 * zoom level's style. Editing a wrapped style updates the core zoom level in place, and an overlay
 * links its layers to itself and to the manager and keeps them through XML.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.Map
{
    public class MapStylesLayersTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so an ApplicationInfo set earlier is left in
        /// place and one is only created when none exists.
        /// </summary>
        public MapStylesLayersTests()
        {
            // The wrappers read the types they wrote from the assemblies beside the program.
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void AreaStyle_WrittenInFullMode_IsReadBackWithItsBrushPenAndNestedStyles()
        {
            var id = Guid.NewGuid();
            // A fill of alpha 200 with 10, 120 and 30, and a black outline 3 wide; the nested
            // style has only a red fill.
            var style = AreaStyleWrp.CreateStyle(id, "Las", GeoColor.FromArgb(200, 10, 120, 30), GeoColor.StandardColors.Black, 3);
            style.XOffsetInPixel = 2;
            style.CustomAreaStyles.Add(AreaStyleWrp.CreateStyle(Guid.NewGuid(), "Obrys", GeoColor.StandardColors.Red));
            var element = new XElement("style");
            style.WriteXml(element, SerializationMode.Full);

            var read = new AreaStyleWrp();
            read.ReadXml(element);

            Assert.Equal(id, read.Id);
            Assert.Equal("Las", read.Name);
            Assert.Equal(3f, read.OutlinePen.Width);
            Assert.Equal(2f, read.XOffsetInPixel);
            // The cast to AreaStyle checks the fill on the drawing style rather than on a wrapper
            // property.
            var fill = ((AreaStyle)read).FillSolidBrush.Color;
            Assert.Equal(GeoColor.FromArgb(200, 10, 120, 30), fill);
            // The nested style reaches the wrapped style's own list, which is what draws.
            var nested = Assert.Single(((AreaStyle)read).CustomAreaStyles);
            Assert.Equal(GeoColor.StandardColors.Red, nested.FillSolidBrush.Color);
        }

        [Fact]
        public void TextStyle_KeepsAChosenColumnNamedLikeTheSampleTextAfterTheSampleIsDrawn()
        {
            var style = new TextStyleWrp();
            // The added column has the same text as DEFAULT_SAMPLE_TEXT, which the assertions show
            // as "Tekst", and drawing the sample must neither remove nor replace it.
            style.TextColumnsNames.Add(TextStyleWrp.DEFAULT_SAMPLE_TEXT);

            style.RefreshSampleImage();

            Assert.Equal(new[] { "Tekst" }, style.TextColumnsNames);
            // The list is checked on both the wrapper and its TextStyleEx base, so both views keep
            // the same single name.
            Assert.Equal(new[] { "Tekst" }, ((Obvetor.MapaSTv3.Core.Drawing.Styles.Base.TextStyleEx)style).TextColumnsNames);
        }

        [Fact]
        public void PrintedLayer_DrawsItsFeaturesWithTheStyleOfItsZoomLevel()
        {
            var square = new RectangleShape(0, 100, 100, 0).ToPolygon();
            var layer = new InMemoryFeatureLayerWrp(new FeatureSourceColumn[0], new BaseShape[] { square });
            var zoomLevel = layer.ZoomLevelSet.CustomZoomLevels.First();
            // The first zoom level is made to apply up to level 20, so its red style covers the
            // scale of the canvas below.
            zoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level20;
            zoomLevel.CustomStyles.Add(AreaStyleWrp.CreateStyle(Guid.NewGuid(), "Czerwony", GeoColor.StandardColors.Red));
            layer.IsPrintable = true;
            layer.Open();

            using (var bitmap = new Bitmap(100, 100))
            {
                var canvas = new GdiPlusGeoCanvas();
                // The canvas shows -100 to 200 on both axes over 100 pixels, 3 units a pixel, so
                // the square fills about pixels 33 to 67. Pixel 50,50 is inside it, and pixel 5,5
                // is outside and stays transparent.
                canvas.BeginDrawing(bitmap, new RectangleShape(-100, 200, 200, -100), GeographyUnit.Meter);
                layer.Print(canvas, new Collection<SimpleCandidate>());
                canvas.EndDrawing();

                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(50, 50).ToArgb());
                Assert.Equal(0, bitmap.GetPixel(5, 5).A);
            }
        }

        [Fact]
        public void WrappedZoomLevel_TakesTheNewCoreOfAnExistingStyleWhenTheStyleIsEdited()
        {
            var core = new ThinkGeo.MapSuite.Core.ZoomLevel(1000);
            core.CustomStyles.Add(new AreaStyle(new GeoSolidBrush(GeoColor.StandardColors.Green)));
            var zoomLevel = ZoomLevelWrp.FromZoomLevel(core);
            var style = zoomLevel.CustomStyles.Single();
            var edited = AreaStyleWrp.CreateStyle(style.Id, "Czerwony", GeoColor.StandardColors.Red);

            // An Edit carries a style with the existing style's Id, and the second array is empty.
            style.UpdateStyle(new[] { new StyleModification(edited, StyleModificationKind.Edit) }, new StyleWrp[0]);

            // After the edit the core zoom level still holds one style, the same object the
            // wrapped style converts to, now with a red fill.
            var drawn = Assert.Single(core.CustomStyles);
            Assert.Same((Style)style, drawn);
            Assert.Equal(GeoColor.StandardColors.Red, ((AreaStyle)drawn).FillSolidBrush.Color);
        }

        [Fact]
        public void LayerOverlay_KeepsItsLayersInTheManagerAndReadsThemBackFromXml()
        {
            var manager = new LayerOverlayManager();
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            var layer = new InMemoryFeatureLayerWrp(new FeatureSourceColumn[0], new BaseShape[0]) { Name = "Punkty" };
            overlay.Layers.Add(layer);
            manager.Overlays.Add(overlay);

            // Adding the layer to the overlay sets the layer's Overlay, and the manager's
            // GetLayers reaches the layer through its overlays.
            Assert.Same(overlay, layer.Overlay);
            Assert.Same(layer, manager.GetLayers().Single());

            var element = new XElement("overlay");
            overlay.WriteXml(element);
            var read = new LayerOverlayWrp();
            read.ReadXml(element);

            Assert.Equal("Powłoka", read.Name);
            var readLayer = Assert.IsType<InMemoryFeatureLayerWrp>(read.Layers.Single());
            Assert.Equal("Punkty", readLayer.Name);
            // Layers read from XML are likewise linked back to the overlay that read them.
            Assert.Same(read, readLayer.Overlay);
        }
    }
}
