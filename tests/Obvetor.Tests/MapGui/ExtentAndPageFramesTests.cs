/*
 * Drives two GUI frames on a real form to check when they write edits back to their sources. The
 * extent manager frame's grid list is edited directly, and the changes must reach the map's extent
 * manager only on PersistConfig. The page setup frame's editors are set, and the printing config
 * must change only on Accept, not on Cancel. AllControls walks the whole control tree so the tests
 * can find editors by type or name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Printing;
using Obvetor.MapaSTv3.Core.Printing;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Extent;
using Obvetor.MapaSTv3.Gui.Frames.Printing;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The extent manager and page setup frames writing their edits back (run under Xvfb).</summary>
    public class ExtentAndPageFramesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own form, disposed in
        /// Dispose.
        /// </summary>
        private readonly Form form = new Form { Width = 500, Height = 400 };

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void ExtentManagerFrame_PersistsTheGridsExtents_TheCurrentOneStaysCurrent()
        {
            // The map is docked and shown so it has a size; its extent spans 0 to 1000 on both
            // axes.
            var map = new WinformsMapEx { Dock = DockStyle.Fill };
            form.Controls.Add(map);
            form.Show();
            map.CurrentExtent = new RectangleShape(0, 1000, 1000, 0);
            // The station's bounds run from 200 to 300, so its centre X is 250, which is checked
            // at the end.
            var station = new MapExtent(Guid.NewGuid(), "Strażnica", new GeoRectangle(200, 300, 200, 300), false);
            map.ExtentManager.ExtentBoundaries.Add(new MapExtent(Guid.NewGuid(), "Gmina", new GeoRectangle(0, 100, 0, 100), false));
            map.ExtentManager.ExtentBoundaries.Add(station);
            // The station is made current before the frame opens, so the frame starts with a
            // current extent.
            map.ExtentManager.SetCurrentExtent(station.Id);

            using (var frame = new ExtentManagerFrame { ExtentManager = map.ExtentManager })
            {
                // The grid's data source is a List of MapExtent; "Gmina" is removed from it and
                // the station renamed.
                var rows = (List<MapExtent>)AllControls(frame).OfType<GridControl>().Single().DataSource;
                rows.RemoveAt(0);
                rows[0].Name = "Strażnica JRG";
                // The manager still holds both extents after the list edit, so the list is not its
                // own collection.
                Assert.Equal(2, map.ExtentManager.ExtentBoundaries.Count);

                // Only here do the list's edits go back to the manager.
                frame.PersistConfig();
            }

            Assert.Equal("Strażnica JRG", map.ExtentManager.ExtentBoundaries.Single().Name);
            Assert.Equal(station.Id, map.ExtentManager.CurrentExtentBoundary.Id);
            // The map is still centred on the station: (200 + 300) / 2 = 250, to three decimals.
            Assert.Equal(250, map.CurrentExtent.GetCenterPoint().X, 3);
        }

        [Fact]
        public void PageSetupFrame_WritesThePageOnAccept_NotOnCancel()
        {
            // A fresh config, whose defaults the asserts below show: vertical orientation, a 25.4
            // mm top margin, A4 paper.
            var config = new PrintingConfig();
            var frame = new PageSetupFrame { Dock = DockStyle.Fill };
            form.Controls.Add(frame);
            frame.PrintingConfig = config;
            var controls = AllControls(frame).ToList();
            // The frame has a single radio group, which holds the orientation.
            controls.OfType<RadioGroup>().Single().EditValue = GeoPageOrientation.Horizontal;
            controls.OfType<SpinEdit>().First(item => item.Name == "spnMarginLeft").Value = 12.7m;

            // Cancel must leave the config as it was, despite the edited editors.
            frame.ExecuteAction(GeoFrameAction.Cancel);
            Assert.Equal(GeoPageOrientation.Vertical, config.PageConfig.PageOrientation);

            form.Show();
            frame.ExecuteAction(GeoFrameAction.Accept);
            Assert.Equal(GeoPageOrientation.Horizontal, config.PageConfig.PageOrientation);
            // Only the edited left margin changes; the top margin and the paper keep their
            // defaults.
            Assert.Equal(12.7, config.PageConfig.Margins.Left.Millimeter, 3);
            Assert.Equal(25.4, config.PageConfig.Margins.Top.Millimeter, 3);
            Assert.Equal("A4", config.PageConfig.PaperSize.Name);
        }

        /// <summary>
        /// Depth-first and lazy: each control is yielded before its own descendants.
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
