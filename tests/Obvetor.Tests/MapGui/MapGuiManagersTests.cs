/*
 * Tests the map control's extent, layers-tree and interaction managers on a map hosted in a shown
 * form. Each test gets a fresh form and map from the constructor, which sets an extent centered on
 * (2050000, 550000); the interaction test clicks inside that extent. Dispose releases the form,
 * which also disposes the map and any tree added to it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Gui.Controls;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Overlays.Base;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The map GUI's managers on a map control shown in a form (run under Xvfb).</summary>
    public class MapGuiManagersTests : IDisposable
    {
        private readonly Form form = new Form { Width = 420, Height = 340 };
        private readonly WinformsMapEx map = new WinformsMapEx { Dock = DockStyle.Fill };

        public MapGuiManagersTests()
        {
            // Static, so only the first test class to run sets it.
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
            form.Controls.Add(map);
            form.Show();
            map.CurrentExtent = new RectangleShape(2000000, 600000, 2100000, 500000);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void ExtentManager_StoredExtentIsRestoredAfterTheMapMoved()
        {
            // The center and scale are what the round trip must keep, and both are compared to
            // three decimal places.
            PointShape storedCenter = map.CurrentExtent.GetCenterPoint();
            double storedScale = map.CurrentScale;
            var stored = new XElement("extentManager");
            map.ExtentManager.WriteXml(stored);

            // Both position and size differ from the stored extent: the center moves to (20000,
            // -5000) and the span shrinks from 100000 to 40000 by 30000, so a restore that kept
            // either would fail the checks.
            map.CurrentExtent = new RectangleShape(0, 10000, 40000, -20000);
            map.ExtentManager.ReadXml(stored);

            PointShape center = map.CurrentExtent.GetCenterPoint();
            Assert.Equal(storedCenter.X, center.X, 3);
            Assert.Equal(storedCenter.Y, center.Y, 3);
            Assert.Equal(storedScale, map.CurrentScale, 3);
        }

        [Fact]
        public void LayersTree_InManagerMode_ShowsAddedLayersAndOrdersAndRemovesThemInTheMap()
        {
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            var roads = new InMemoryFeatureLayerWrp { Name = "Drogi" };
            var rivers = new InMemoryFeatureLayerWrp { Name = "Rzeki" };
            map.OverlaysManager.Overlays.Add(overlay);
            overlay.Layers.Add(roads);
            overlay.Layers.Add(rivers);
            // As the layers manager control's designer and the main window set it up.
            var tree = new LayersTree
            {
                Mode = LayersTree.LayersTreeMode.LayersManager,
                DataSourceKind = LayersTree.LayersTreeDataSourceKind.OverlaysManager
            };
            tree.NodeMoveModificationBuffer.CommitMode = ModificationsBufferCommitMode.Manual;
            tree.NodeRemoveModificationBuffer.CommitMode = ModificationsBufferCommitMode.Manual;
            form.Controls.Add(tree);
            // The data source is assigned only after the mode, the data-source kind and both
            // buffers' commit modes are set.
            tree.OverlaysManager = map.OverlaysManager;

            // Nodes are matched by Tag, which holds the overlay or layer object itself.
            TreeListNode overlayNode = tree.Nodes.Single(node => node.Tag == overlay);
            Assert.Equal(new object[] { roads, rivers }, overlayNode.Nodes.Select(node => node.Tag).ToArray());

            // Moving the first layer node down must swap roads and rivers in the overlay's own
            // layer list, not only in the tree.
            tree.MoveNodeDown(overlayNode.Nodes[0]);
            Assert.Equal(new LayerWrp[] { rivers, roads }, overlay.Layers.ToArray());

            tree.RefreshDataSource();
            // The overlay node is looked up again after the refresh instead of reusing the earlier
            // reference.
            overlayNode = tree.Nodes.Single(node => node.Tag == overlay);
            tree.RemoveNodes(overlayNode.Nodes.Where(node => node.Tag == rivers).ToList());
            Assert.Equal(new LayerWrp[] { roads }, overlay.Layers.ToArray());
            // The removed layer must also be gone from the map's visible layers, not only from the
            // overlay.
            Assert.DoesNotContain(rivers, map.OverlaysManager.GetVisibleLayers());
        }

        [Fact]
        public void InteractionManager_SwitchesTheOverlayBetweenModesAndStopsAfterAFinishedShape()
        {
            var manager = new MapInteractionManager(map);
            // Counting the events proves that switching from coordinate copy to distance measuring
            // raises a second start but no stop: stopped ends at exactly 1 after the finished
            // line.
            int started = 0, stopped = 0;
            manager.InteractionStarted += (s, e) => started++;
            manager.InteractionStopped += (s, e) => stopped++;

            // A point for coordinate copy puts the interaction overlay into location pointing.
            manager.StartInteraction(MapInteractionActivity.CoordsCopy, ShapeKind.Point, false);
            Assert.Equal(InteractionOverlayMode.LocationPointing, map.InteractionOverlay.Mode);

            manager.StartInteraction(MapInteractionActivity.DistanceMeasure, ShapeKind.Line, false);
            Assert.Equal(MapInteractionActivity.DistanceMeasure, manager.Activity);
            Assert.Equal(InteractionOverlayMode.ShapeDrawing, map.InteractionOverlay.Mode);
            Assert.Equal(TrackMode.Line, map.TrackOverlay.TrackMode);
            Assert.Equal(2, started);

            // Two clicked vertices and a right click finish the measured line; not being in
            // continuous mode, the manager then stops the interaction.
            map.InteractionOverlay.MouseClick(new InteractionArguments { WorldX = 2010000, WorldY = 550000, MouseButton = MapMouseButton.Left });
            map.InteractionOverlay.MouseClick(new InteractionArguments { WorldX = 2020000, WorldY = 560000, MouseButton = MapMouseButton.Left });
            map.InteractionOverlay.MouseClick(new InteractionArguments { WorldX = 2020000, WorldY = 560000, MouseButton = MapMouseButton.Right });

            // After the finishing right click, both the interaction overlay and the track overlay
            // are back to None.
            Assert.Equal(InteractionOverlayMode.None, map.InteractionOverlay.Mode);
            Assert.Equal(TrackMode.None, map.TrackOverlay.TrackMode);
            Assert.Equal(1, stopped);
        }
    }
}
