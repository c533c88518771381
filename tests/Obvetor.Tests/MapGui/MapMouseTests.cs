/*
 * Drives a map control placed in a shown form by calling the protected mouse handlers of Control
 * through reflection. Each test therefore goes through the map's own down, move, up, click and
 * wheel handling without a real pointer. Click and Drag build event sequences out of Mouse, and
 * Vertex turns client pixels into map coordinates, so expected geometry follows whatever extent
 * the map settled on. Results are read back from the map's overlays, its feature layers, or a
 * recording canvas that DrawnTexts renders the track overlay onto. xUnit builds a new instance for
 * each test, so each test gets its own form and map, and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Shapes;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The map's mouse on a map control shown in a form (run under Xvfb): the distance
    /// measurement drawn through the interaction overlay, the wheel zoom and the drag pan.</summary>
    public class MapMouseTests : IDisposable
    {
        /// <summary>
        /// The map is docked to fill this form, so the map's client size, and with it every
        /// pixel-to-map conversion below, follows from these numbers.
        /// </summary>
        private readonly Form form = new Form { Width = 420, Height = 340 };
        private readonly WinformsMapEx map = new WinformsMapEx { Dock = DockStyle.Fill };

        public MapMouseTests()
        {
            // The application info is static and shared by all tests, so it is set only by the
            // first test that finds it empty.
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
            form.Controls.Add(map);
            // The extent is set after the form is shown, so it applies to the map at its docked
            // size.
            form.Show();
            // The corners are given upper-left, then lower-right: 100,000 map units on each side.
            map.CurrentExtent = new RectangleShape(2000000, 600000, 2100000, 500000);
        }

        public void Dispose()
        {
            // Disposing the form also disposes the map, its child control.
            form.Dispose();
        }

        /// <summary>
        /// Three left clicks add the measurement points, a move draws the open segment to the
        /// cursor, and a right click finishes the line. The expected lengths are computed from the
        /// clicked pixels converted to map points, so they hold whatever extent the map snapped to.
        /// </summary>
        [Fact]
        public void DistanceMeasure_ThroughThreePoints_DrawsTheLineWithTheTotalInTheMapsDistanceUnit()
        {
            // As the main window sets the map up from its settings and starts "Pomiar odległości".
            map.DistanceUnit = DistanceUnitEx.Kilometer;
            // The dimension texts checked below come from this drawer; switching it off at the end
            // must leave the track overlay drawing no text.
            map.InteractionOverlay.ShapeDimensionsDrawer.IsActive = true;
            var manager = new MapInteractionManager(map);
            manager.StartInteraction(MapInteractionActivity.DistanceMeasure, ShapeKind.None, false);

            var clicks = new[] { new Point(60, 60), new Point(250, 90), new Point(200, 230) };
            foreach (Point click in clicks)
                Click(MouseButtons.Left, click);
            // With no button, Mouse passes a click count of 0, as for a plain move.
            Mouse("OnMouseMove", MouseButtons.None, new Point(300, 250), 0);
            var points = clicks.Select(click => map.GetMapPointFromClientPoint(click)).ToList();
            // Sums the straight lengths of the two segments in map units and divides by 1000,
            // which treats map units as metres, matching GeographyUnit.Meter used for the cursor
            // segment.
            double total = points.Zip(points.Skip(1), (a, b) => Math.Sqrt(Math.Pow(b.X - a.X, 2) + Math.Pow(b.Y - a.Y, 2)) / 1000).Sum();
            // The open segment from the last point to the cursor counts only while drawing, so the
            // running text must show total plus this length.
            double toCursor = points[2].GetDistanceTo(map.GetMapPointFromClientPoint(new Point(300, 250)), GeographyUnit.Meter, DistanceUnit.Kilometer);

            // While drawn: the segments to the cursor and the total so far.
            Assert.Contains("Razem: " + (total + toCursor).ToString("0.00") + " km", DrawnTexts());
            // The right click at the cursor ends the measurement; the finished line keeps only the
            // three left-clicked points.
            Click(MouseButtons.Right, new Point(300, 250));

            // Finished: the line through the three points stays with its total; the interaction ended.
            var line = (LineShape)map.TrackOverlay.TrackShapeLayer.InternalFeatures.Single().GetShape();
            Assert.Equal(3, line.Vertices.Count);
            // The stored line's length must match the hand-computed sum to six decimals, so its
            // vertices lie exactly at the clicked points.
            Assert.Equal(total, line.GetLength(GeographyUnit.Meter, DistanceUnit.Kilometer), 6);
            Assert.Contains("Razem: " + total.ToString("0.00") + " km", DrawnTexts());
            // TrackMode None means the map no longer tracks a shape once the right click ended the
            // interaction.
            Assert.Equal(ThinkGeo.MapSuite.DesktopEdition.TrackMode.None, map.TrackOverlay.TrackMode);

            map.InteractionOverlay.ShapeDimensionsDrawer.IsActive = false;
            Assert.Empty(DrawnTexts());
        }

        /// <summary>
        /// Reads the custom zoom levels as a list of scales; level is the index of the current
        /// scale, so level + 1 is the next entry in that list.
        /// </summary>
        [Fact]
        public void WheelAndDrag_ZoomOneLevelAboutTheCursorAndMoveTheMapByTheDraggedDistance()
        {
            // The extent set is snapped: the level shown is the map's scale.
            var levels = map.ZoomLevelSet.CustomZoomLevels.Select(level => level.Scale).ToList();
            // IndexOf gives -1 if the current scale is not a custom level; levels[-1] then throws
            // and the test fails.
            int level = levels.IndexOf(map.GetCurrentZoomLevel().Scale);
            Assert.Equal(levels[level], map.CurrentScale, 3);

            var cursor = new Point(100, 80);
            PointShape underCursor = map.GetMapPointFromClientPoint(cursor);
            // A delta of +120 is one wheel notch. It must move one entry along the list, and the
            // map point under the cursor must stay under it to whole map units (precision 0).
            Mouse("OnMouseWheel", MouseButtons.None, cursor, 120);
            Assert.Equal(levels[level + 1], map.CurrentScale, 3);
            Assert.Equal(underCursor.X, map.GetMapPointFromClientPoint(cursor).X, 0);
            Assert.Equal(underCursor.Y, map.GetMapPointFromClientPoint(cursor).Y, 0);
            // One notch back returns to the starting scale.
            Mouse("OnMouseWheel", MouseButtons.None, cursor, -120);
            Assert.Equal(levels[level], map.CurrentScale, 3);

            PointShape pressed = map.GetMapPointFromClientPoint(new Point(200, 150));
            // The map point pressed at (200,150) must end up under (260,120), so the map followed
            // the pointer 60 pixels right and 30 up at an unchanged scale.
            Drag(new Point(200, 150), new Point(260, 120));
            Assert.Equal(pressed.X, map.GetMapPointFromClientPoint(new Point(260, 120)).X, 0);
            Assert.Equal(pressed.Y, map.GetMapPointFromClientPoint(new Point(260, 120)).Y, 0);
            Assert.Equal(levels[level], map.CurrentScale, 3);

            // While a shape is drawn a drag pans nothing.
            new MapInteractionManager(map).StartInteraction(MapInteractionActivity.DistanceMeasure, ShapeKind.None, false);
            // Assert.Same compares the extent object itself, so the drag during drawing must not
            // even assign a new extent.
            RectangleShape extent = map.CurrentExtent;
            Drag(new Point(200, 150), new Point(100, 100));
            Assert.Same(extent, map.CurrentExtent);
        }

        /// <summary>
        /// The first click at y = 100 lies on the 2D road: it raises NearestFeaturesFound with one
        /// feature but selects nothing. Only the highlighted 3D line is selected by the later
        /// click.
        /// </summary>
        [Fact]
        public void InfoClick_OnALayersFeature_SelectsOnlyAHighlighted3DLine()
        {
            // As the main window sets the map up: a click with no interaction running searches the
            // features near it; a selected feature's shape is a 3D line (its altitude profile is shown).
            map.InteractionOverlay.NearestFeatureSearchingEnabled = true;
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            map.OverlaysManager.Overlays.Add(overlay);
            // The endpoints come from pixels through Vertex, so the road crosses the map along
            // client row 100.
            var road = new LineShape(new[] { Vertex(new Point(20, 100)), Vertex(new Point(400, 100)) });
            overlay.Layers.Add(new InMemoryFeatureLayerWrp(new FeatureSourceColumn[0], new BaseShape[] { road }) { Name = "Drogi" });
            var found = new List<int>();
            var selected = new List<Tuple<Feature, BaseShape>>();
            // The handlers record each event's payload, so the assertions can check counts and the
            // exact selected shape.
            map.InteractionOverlay.NearestFeaturesFound += (sender, args) => found.Add(args.FoundFeatures.Count);
            map.InteractionOverlay.FeatureSelected += (sender, args) => selected.Add(args.SelectedFeature);

            Click(MouseButtons.Left, new Point(100, 100));
            Assert.Equal(new[] { 1 }, found);
            Assert.Empty(selected);

            // A 3D line along client row 200, with altitudes 100 and 101 taken from the vertex
            // index.
            var profile = new LineShape3D(new[] { new Point(20, 200), new Point(400, 200) }.Select((point, i) => new Vertex3D(Vertex(point).X, Vertex(point).Y, 100 + i)));
            map.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(profile.GetFeature(), profile, false, null, true);
            // (Highlighting may move the map: the click is where the line's middle is now.)
            ScreenPointF middle = ExtentHelper.ToScreenCoordinate(map.CurrentExtent, profile.GetCenterPoint(), map.Width, map.Height);
            // The middle in map units is turned back into pixels with the current extent and map
            // size, truncated to whole pixels for the click.
            Click(MouseButtons.Left, new Point((int)middle.X, (int)middle.Y));
            // Assert.Same requires the very shape instance that was highlighted, not an equal
            // copy.
            Assert.Same(profile, selected.Single().Item2);
        }

        /// <summary>
        /// The polygon is the pixel square 150 to 250 by 100 to 200, closed by repeating its first
        /// corner. A click at its centre (200,150) picks it for modification, and a drag on a
        /// corner then moves a vertex instead of panning.
        /// </summary>
        [Fact]
        public void EditShape_AVertexDragged_IsRolledBackOrCommittedToTheLayersFeature()
        {
            var layer = new EditableFeatureLayerWrp { Name = "Obszary" };
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            map.OverlaysManager.Overlays.Add(overlay);
            overlay.Layers.Add(layer);
            layer.Open();
            var corners = new[] { new Point(150, 100), new Point(250, 100), new Point(250, 200), new Point(150, 200), new Point(150, 100) };
            layer.FeatureSource.AddFeature(new Feature(new PolygonShape(new RingShape(corners.Select(Vertex)))));
            var manager = new MapInteractionManager(map);
            // Reads the ring back from the layer's feature source on each call, so it shows what
            // the last rollback or commit left there.
            Func<IEnumerable<Vertex>> stored = () => ((PolygonShape)layer.FeatureSource.GetAllFeatures().Single().GetShape()).OuterRing.Vertices;

            // "Edytuj kształt" on the polygon, its first corner dragged (the map stays), then "Anuluj".
            manager.StartInteraction(MapInteractionActivity.FeaturesEditModify, ShapeKind.None, false);
            Click(MouseButtons.Left, new Point(200, 150));
            RectangleShape extent = map.CurrentExtent;
            Drag(new Point(150, 100), new Point(110, 60));
            // The same extent instance after the drag shows the drag went to the vertex, not to
            // panning.
            Assert.Same(extent, map.CurrentExtent);
            // A rollback must leave the stored ring exactly at the original corners.
            manager.FeaturesEditModicationRollback();
            Assert.Equal(corners.Select(Vertex), stored());

            // Again, then "Zatwierdź": the corner (the ring's closing vertex with it) is at the drop.
            manager.StartInteraction(MapInteractionActivity.FeaturesEditModify, ShapeKind.None, false);
            Click(MouseButtons.Left, new Point(200, 150));
            // Starts one pixel off the corner, so the vertex is picked up within some distance
            // around it.
            Drag(new Point(151, 101), new Point(110, 60));
            // Five control points: one for each ring vertex, the closing one included.
            Assert.Equal(5, map.EditOverlay.ControlPoints.Count);
            Assert.Equal(Vertex(new Point(110, 60)).X, map.EditOverlay.ControlPoints.First().GetShape().GetCenterPoint().X, 0);
            manager.FeaturesEditModicationCommit();
            // Both the first and the last corner equal corners[0], so both become (110,60): the
            // expected ring is (110,60), (250,100), (250,200), (150,200), (110,60).
            var moved = corners.Select(corner => corner == corners[0] ? new Point(110, 60) : corner).Select(Vertex).ToList();
            Assert.Equal(moved, stored());
        }

        /// <summary>
        /// Converts through the map's current extent, so its result matches what the map shows only
        /// while the extent stays the same.
        /// </summary>
        private Vertex Vertex(Point point)
        {
            PointShape world = map.GetMapPointFromClientPoint(point);
            return new Vertex(world.X, world.Y);
        }

        [Fact]
        public void Resize_KeepsTheScaleAndCentre_SoTheLevelShownStaysTheMaps()
        {
            // In this mode a resize must keep the scale and the centre, widening the extent rather
            // than zooming.
            map.MapResizeMode = MapResizeModeEx.PreserveScaleAndCenter;
            double scale = map.CurrentScale;
            PointShape center = map.CurrentExtent.GetCenterPoint();

            // Widens the form from 420 to 720 pixels; the docked map grows with it.
            form.Width += 300;

            Assert.Equal(scale, map.CurrentScale, 3);
            Assert.Equal(scale, map.GetCurrentZoomLevel().Scale, 3);
            Assert.Equal(center.X, map.CurrentExtent.GetCenterPoint().X, 3);
            // The extent's width-to-height ratio must equal the control's: a map twice as wide as
            // tall shows an extent twice as wide as tall.
            Assert.Equal((double)map.Width / map.Height, map.CurrentExtent.Width / map.CurrentExtent.Height, 3);
        }

        private void Click(MouseButtons button, Point point)
        {
            // Down, click and up at one point, with the given button and a click count of 1.
            Mouse("OnMouseDown", button, point, 0);
            Mouse("OnMouseClick", button, point, 0);
            Mouse("OnMouseUp", button, point, 0);
        }

        private void Drag(Point from, Point to)
        {
            // The pointer moves through the midpoint first; from (200,150) to (260,120) that is
            // (230,135) in integer division. The click comes after the release, at the drop point.
            Mouse("OnMouseDown", MouseButtons.Left, from, 0);
            Mouse("OnMouseMove", MouseButtons.Left, new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2), 0);
            Mouse("OnMouseMove", MouseButtons.Left, to, 0);
            Mouse("OnMouseUp", MouseButtons.Left, to, 0);
            Mouse("OnMouseClick", MouseButtons.Left, to, 0);
        }

        /// <summary>Raises a mouse event on the map as Windows Forms does.</summary>
        private void Mouse(string handler, MouseButtons button, Point point, int delta)
        {
            // Looks up the protected handler on Control by name; invoking it dispatches to the
            // map's override, if it has one, as a real event would. The click count is 0 when no
            // button is given and 1 otherwise.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(map, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, point.X, point.Y, delta) });
        }

        /// <summary>The texts the map's track overlay (and the interaction overlay over it) draws.</summary>
        private List<string> DrawnTexts()
        {
            // The map's pixel size and extent let the overlay lay out its labels as on screen,
            // while the canvas keeps only the texts.
            var canvas = new TextRecordingCanvas(map.Width, map.Height);
            canvas.BeginDrawing(null, map.CurrentExtent, GeographyUnit.Meter);
            map.TrackOverlay.Draw(canvas);
            canvas.EndDrawing();
            return canvas.Texts;
        }

        /// <summary>
        /// A canvas that draws nothing and keeps each text it is asked to draw, in order.
        /// </summary>
        private sealed class TextRecordingCanvas : GeoCanvas
        {
            private readonly float width, height;

            public TextRecordingCanvas(float width, float height) { this.width = width; this.height = height; }

            public List<string> Texts { get; } = new List<string>();

            /// <summary>
            /// No image is passed to BeginDrawing, so the canvas takes its pixel size from the
            /// constructor.
            /// </summary>
            protected override void BeginDrawingCore(object nativeImage, RectangleShape worldExtent, GeographyUnit drawingMapUnit) { Width = width; Height = height; }
            protected override void EndDrawingCore() { }
            protected override void ClearCore(GeoBrush fillBrush) { }
            /// <summary>
            /// Fixed metrics of 6 pixels per character and 12 high let labels be laid out without
            /// fonts; "Razem: 1.00 km" measures 84 by 12.
            /// </summary>
            protected override DrawingRectangleF MeasureTextCore(string text, GeoFont font) { return new DrawingRectangleF(0, 0, text.Length * 6, 12); }
            protected override void DrawAreaCore(IEnumerable<ScreenPointF[]> screenPoints, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder) { }
            protected override void DrawLineCore(IEnumerable<ScreenPointF> screenPoints, GeoPen linePen, DrawingLevel drawingLevel, float xOffset, float yOffset) { }
            protected override void DrawEllipseCore(ScreenPointF screenPoint, float width, float height, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder) { }
            /// <summary>
            /// Each text is appended, repeats included, in drawing order.
            /// </summary>
            protected override void DrawTextCore(string text, GeoFont font, GeoBrush fillBrush, GeoPen haloPen, IEnumerable<ScreenPointF> textPathInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle) { Texts.Add(text); }
            protected override void DrawScreenImageWithoutScalingCore(GeoImage image, float centerXInScreen, float centerYInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle) { }
        }
    }
}
