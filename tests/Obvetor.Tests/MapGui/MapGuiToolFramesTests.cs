/*
 * Tests main-window tool frames: reading a caller's position code, computing a statistic over one
 * layer column, and listing the map's layers in the analysis frames' layer combos. The frames are
 * driven through their inner editors, which AllControls finds by type or by control name with the
 * same pre-order walk used in the other map GUI tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Analysis;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Sources;
using Obvetor.MapaSTv3.Gui.Frames.Analysis;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The main window's caller's position and analysis frames (run under Xvfb).</summary>
    public class MapGuiToolFramesTests
    {
        [Fact]
        public void TelephoneCoordsFrame_ReadsThePositionAndRadiusOfTheCallCode()
        {
            using (var frame = new TelephoneCoordsFrame())
            {
                // Only the memo's Text is changed, and Coords and Radius are read straight after,
                // so they must reflect the latest text.
                MemoEdit code = AllControls(frame).OfType<MemoEdit>().Single();

                // N49.809 must give Y 49.809 and E18.992 must give X 18.992, and the "radius: 620"
                // part gives Radius 620.
                code.Text = "CIRCULARAREA (N49.809, E18.992), radius: 620";
                Assert.Equal(18.992, frame.Coords.X, 6);
                Assert.Equal(49.809, frame.Coords.Y, 6);
                Assert.Equal(620, frame.Radius);

                // S and W give negative values and a comma is read as a decimal separator: S12,5
                // gives Y -12.5 and W3 gives X -3; with no radius part Radius is null.
                code.Text = "POINT (S12,5, W3)";
                Assert.Equal(-3, frame.Coords.X, 6);
                Assert.Equal(-12.5, frame.Coords.Y, 6);
                Assert.Null(frame.Radius);

                // The main window warns with an example when the code gives no position.
                code.Text = "CIRCULARAREA radius: 620";
                // A code without a position gives null Coords rather than an exception.
                Assert.Null(frame.Coords);
            }
        }

        [Fact]
        public void StatisticalAnalysisFrame_AveragesTheCheckedColumnOfTheChosenLayerWithEmptyValuesReplaced()
        {
            // OSOBY holds the numbers as strings, and the middle feature's value is empty.
            var columns = new[] { new FeatureSourceColumn("OSOBY", "string", 10), new FeatureSourceColumn("NAZWA", "string", 20) };
            // The points lie at (0,0), (10,10) and (20,20).
            var features = new[] { "4", "", "2" }.Select((value, i) => new Feature(new PointShape(i * 10, i * 10),
                new Dictionary<string, string> { { "OSOBY", value }, { "NAZWA", "Punkt " + i } }));
            var layer = new InMemoryFeatureLayerWrp(columns, features) { Name = "Zdarzenia" };
            layer.FeatureSource.Open();
            using (var form = new Form { Width = 600, Height = 420 })
            {
                var map = new WinformsMapEx { Dock = DockStyle.Fill };
                form.Controls.Add(map);
                form.Show();
                var overlay = new LayerOverlayWrp { Name = "Analiza" };
                map.OverlaysManager.Overlays.Add(overlay);
                overlay.Layers.Add(layer);

                var frame = new StatisticalAnalysisFrame { MapViewer = map };
                form.Controls.Add(frame);
                var controls = AllControls(frame).ToList();
                controls.OfType<LayersCombo>().Single().EditValue = layer;
                controls.OfType<FeatureSourceColumnsTree>().Single().CheckFeatureSourceColumns(new[] { "OSOBY" });
                ((BaseEdit)controls.Single(item => item.Name == "cmbFunction")).EditValue = (long)StatisticalFunction.Average;
                // The empty value is replaced by 0, so the average of 4, 0 and 2 is 6 / 3 = 2, the
                // value asserted below; leaving the empty value out would give 3.
                controls.Single(item => item.Name == "txtEmptyValue").Text = "0";

                // (A frame without checked columns would stop at a message box.)
                Assert.Equal(new[] { "OSOBY" }, controls.OfType<FeatureSourceColumnsTree>().Single().GetCheckedFeatureSourceColumns());
                frame.Calculate();

                // The grid holds one NamedValue per checked column, with the result stored as
                // text.
                var result = ((IEnumerable<NamedValue<string>>)controls.OfType<GridControl>().Single().DataSource).Single();
                Assert.Equal("OSOBY", result.Name);
                Assert.Equal(2d, double.Parse(result.Value));
            }
        }

        [Fact]
        public void AnalysisFrames_ListTheLayersOfTheMapAsTheyAreWhenOpenedAgain()
        {
            using (var form = new Form { Width = 600, Height = 420 })
            {
                var map = new WinformsMapEx { Dock = DockStyle.Fill };
                form.Controls.Add(map);
                form.Show();
                // Opened on a map with no layers yet; the main window hands each its map on every opening.
                var dimensions = new DimensionsAnalysisFrame { MapViewer = map };
                var statistical = new StatisticalAnalysisFrame { MapViewer = map };
                var relative = new RelativeAnalysisFrame { MapViewer = map };

                var layer = new InMemoryFeatureLayerWrp { Name = "Zdarzenia" };
                var overlay = new LayerOverlayWrp { Name = "Analiza" };
                map.OverlaysManager.Overlays.Add(overlay);
                overlay.Layers.Add(layer);
                // The layer was added after the frames were created, so reassigning MapViewer must
                // make each frame list the map's layers as they are now.
                dimensions.MapViewer = statistical.MapViewer = relative.MapViewer = map;

                var combos = new Control[] { dimensions, statistical, relative }.SelectMany(frame => AllControls(frame).OfType<LayersCombo>()).ToList();
                // Four combos across the three frames, so one of the frames holds two.
                Assert.Equal(4, combos.Count);
                // Every combo's data source must contain exactly one item, and that item must be
                // this same layer object.
                Assert.All(combos, combo => Assert.Same(layer, Assert.Single((IEnumerable<FeatureLayerWrp>)combo.Properties.DataSource)));
            }
        }

        /// <summary>
        /// Pre-order and recursive; the parent itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in AllControls(child))
                    yield return descendant;
            }
        }
    }
}
