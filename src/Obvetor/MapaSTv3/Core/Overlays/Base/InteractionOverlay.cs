/*
 * Runs mouse-driven interactions on the map as a small state machine. Start sets Mode, ShapeKind
 * and the track overlay's track mode. The mouse handlers then collect clicked vertices or a
 * dragged frame, and Finish stores a drawn shape as a feature in the track overlay's shape layer
 * and raises InteractionFinished. Line, polygon and freehand shapes are built in MouseClick, frame
 * kinds between MouseDown and MouseUp. StopInteraction clears this state; with Mode None, a left
 * click runs the nearest-feature search. DrawCore previews the shape from the collected state and
 * the pointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Selection.Events;
using Obvetor.MapaSTv3.Core.Shapes;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    /// <summary>
    /// The overlay that turns mouse actions on the map into shapes: a pointed location or a drawn
    /// shape (clicked vertices, finished by a right click, or a dragged frame for rectangles,
    /// squares, circles and ellipses). With no interaction running, a click searches the features
    /// near the pointed location; a press that the map turned into a drag (pan) is no click. A
    /// finished shape stays in the track overlay's layer; the overlay is drawn over it: the
    /// vertices and the shape being drawn (to the cursor) and the dimensions of both.
    /// </summary>
    public class InteractionOverlay : Overlay
    {
        private readonly TrackInteractiveOverlay trackOverlay;
        private readonly Func<GeoWorldParams> worldParamsProvider;
        /// <summary>
        /// Vertices clicked so far for a line, polygon or freehand shape, in world coordinates;
        /// cleared by Start, by StopInteraction and by each right click.
        /// </summary>
        private readonly List<Vertex> vertices = new List<Vertex>();
        /// <summary>
        /// World place where a frame drag began; set only by a left press while a frame kind is
        /// being drawn, and cleared on release.
        /// </summary>
        private Vertex? dragStart;
        /// <summary>
        /// Last world place of the cursor, which previews reach to; neither Start nor
        /// StopInteraction resets it.
        /// </summary>
        private Vertex? pointer;
        /// <summary>
        /// Screen place of the latest press, kept so MouseClick can tell a click from a pan.
        /// </summary>
        private ScreenPointF? pressPoint;
        private static readonly GeoPen ShapePen = new GeoPen(GeoColor.FromArgb(255, 255, 0, 0), 2);
        private static readonly GeoSolidBrush ShapeBrush = new GeoSolidBrush(GeoColor.FromArgb(50, 255, 0, 0));

        public InteractionOverlay(TrackInteractiveOverlay trackOverlay, Func<GeoWorldParams> worldParamsProvider)
        {
            this.trackOverlay = trackOverlay;
            this.worldParamsProvider = worldParamsProvider;
            ShapeDimensionsDrawer = new ShapeDimensionsDrawer();
            IsVisible = true;
            // Registers itself with the track overlay only when that overlay is the extended kind.
            var trackOverlayEx = trackOverlay as TrackInteractiveOverlayEx;
            if (trackOverlayEx != null)
                trackOverlayEx.InteractionOverlay = this;
        }

        public event EventHandler InteractionStarted;
        public event EventHandler InteractionStopped;
        public event ShapeEventHandler InteractionFinished;
        /// <summary>
        /// Handlers may replace or filter the layers in the event arguments before the search runs.
        /// </summary>
        public event LayersEventHandler NearestFeatureSearchLayerFiltering;
        public event FeaturesFoundEventHandler NearestFeaturesFound;
        public event EventHandler<FeatureSelectedEventArgs> FeatureSelected;

        public InteractionOverlayMode Mode { get; private set; }
        public ShapeKind ShapeKind { get; private set; }
        public FeaturesSearchManager FeaturesSearchManager { get; set; }
        public DrawingExceptionMode DrawingExceptionMode { get; set; }
        public bool NearestFeatureSearchingEnabled { get; set; }
        public ShapeDimensionsDrawer ShapeDimensionsDrawer { get; private set; }

        public void StartInteraction(ShapeKind shapeKind)
        {
            // The Point kind starts location pointing; every other kind starts shape drawing.
            Start(shapeKind == ShapeKind.Point ? InteractionOverlayMode.LocationPointing : InteractionOverlayMode.ShapeDrawing, shapeKind);
        }

        public void StartInteraction(InteractionOverlayMode mode)
        {
            // Location pointing always runs with ShapeKind Point, and every other mode with None.
            Start(mode, mode == InteractionOverlayMode.LocationPointing ? ShapeKind.Point : ShapeKind.None);
        }

        public void StopInteraction()
        {
            // Only the drawing state is dropped; pointer and pressPoint are left as they are.
            vertices.Clear();
            dragStart = null;
            Mode = InteractionOverlayMode.None;
            ShapeKind = ShapeKind.None;
            trackOverlay.TrackMode = TrackMode.None;
            InteractionStopped?.Invoke(this, EventArgs.Empty);
        }

        public void MouseClick(InteractionArguments args)
        {
            var point = new PointShape(args.WorldX, args.WorldY);
            // Outside shape drawing, a press released beyond the drag rectangle was a pan and is
            // ignored, while in shape drawing every click counts. Before any press, pressPoint is
            // null and no click is ignored.
            if (Mode != InteractionOverlayMode.ShapeDrawing && pressPoint != null && IsDrag(pressPoint.Value, ToScreen(args)))
                return;
            if (Mode == InteractionOverlayMode.None)
            {
                if (args.MouseButton == MapMouseButton.Left)
                    SearchNearestFeatures(point);
                return;
            }
            if (Mode == InteractionOverlayMode.LocationPointing)
            {
                if (args.MouseButton == MapMouseButton.Left)
                    Finish(point);
                return;
            }
            // Frame kinds finish in MouseUp, so they get nothing here.
            switch (ShapeKind)
            {
                case ShapeKind.Line:
                case ShapeKind.Polygon:
                case ShapeKind.Freehand:
                    if (args.MouseButton == MapMouseButton.Left)
                        vertices.Add(new Vertex(args.WorldX, args.WorldY));
                    else if (args.MouseButton == MapMouseButton.Right)
                    {
                        // A right click ends the shape. A line needs at least 2 vertices, and a
                        // polygon or freehand shape at least 3; for example, 2 clicks then a right
                        // click on a polygon gives null. Either way the vertices are cleared and
                        // the mode stays ShapeDrawing for the next shape.
                        BaseShape shape = ShapeKind == ShapeKind.Line
                            ? (vertices.Count >= 2 ? new LineShape(vertices) : null)
                            : (vertices.Count >= 3 ? (BaseShape)new PolygonShape(new RingShape(vertices)) : null);
                        vertices.Clear();
                        if (shape != null) Finish(shape);
                    }
                    break;
            }
        }

        public void MouseDown(InteractionArguments args)
        {
            pressPoint = ToScreen(args);
            // Every press is recorded, but a frame starts only on a left press during shape
            // drawing with a frame kind.
            if (Mode == InteractionOverlayMode.ShapeDrawing && args.MouseButton == MapMouseButton.Left && IsFrameKind(ShapeKind))
                dragStart = new Vertex(args.WorldX, args.WorldY);
        }

        public void MouseUp(InteractionArguments args)
        {
            if (dragStart == null || Mode != InteractionOverlayMode.ShapeDrawing)
                return;
            Vertex start = dragStart.Value;
            // Cleared before Finish, so a later MouseUp without a new press does nothing.
            dragStart = null;
            BaseShape shape = GetFrameShape(start, new Vertex(args.WorldX, args.WorldY));
            if (shape != null)
                Finish(shape);
        }

        /// <summary>The frame dragged from the start to the end vertex (null when they are one).</summary>
        private BaseShape GetFrameShape(Vertex start, Vertex end)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y;
            // A press and release on the same world point give no shape, so nothing is finished.
            if (dx == 0 && dy == 0)
                return null;
            if (ShapeKind == ShapeKind.Square)
            {
                // A square takes the longer side and keeps each direction, with a zero delta
                // counting as positive: dx 3, dy -1 gives dx 3, dy -3.
                double side = Math.Max(Math.Abs(dx), Math.Abs(dy));
                dx = Math.Sign(dx == 0 ? 1 : dx) * side;
                dy = Math.Sign(dy == 0 ? 1 : dy) * side;
            }
            BaseShape shape;
            if (ShapeKind == ShapeKind.Circle || ShapeKind == ShapeKind.Ellipse)
            {
                // Circles and ellipses are centred on the start. A circle's radius is the distance
                // to the end, e.g. start (0,0) and end (3,4) give 5; an ellipse's radii are |dx|
                // and |dy|.
                double rx = ShapeKind == ShapeKind.Circle ? Math.Sqrt(dx * dx + dy * dy) : Math.Abs(dx);
                double ry = ShapeKind == ShapeKind.Circle ? rx : Math.Abs(dy);
                // 36 vertices, one every PI/18 radians (10 degrees), approximate the curve as a
                // polygon.
                var ring = Enumerable.Range(0, 36).Select(i => new Vertex(
                    start.X + rx * Math.Cos(i * Math.PI / 18), start.Y + ry * Math.Sin(i * Math.PI / 18)));
                shape = new PolygonShape(new RingShape(ring));
            }
            else
            {
                double x2 = start.X + dx, y2 = start.Y + dy;
                // Corners are ordered whatever the drag direction: a drag from start (2,5) to end
                // (0,1) gives left 0, top 5, right 2, bottom 1.
                shape = new RectangleShape(Math.Min(start.X, x2), Math.Max(start.Y, y2), Math.Max(start.X, x2), Math.Min(start.Y, y2));
            }
            return shape;
        }

        /// <summary>Keeps the cursor's place: the shape being drawn reaches to it.</summary>
        public void MouseMove(InteractionArguments args)
        {
            pointer = new Vertex(args.WorldX, args.WorldY);
        }

        /// <summary>The map zooms about the cursor, so the cursor keeps its world place.</summary>
        public void MouseWheel(InteractionArguments args)
        {
            pointer = new Vertex(args.WorldX, args.WorldY);
        }

        /// <summary>
        /// Draws the dimensions of the finished shapes of the track overlay and, while a shape is
        /// drawn, the shape (its vertices joined up to the cursor, or the frame dragged to it), its
        /// vertices and its dimensions.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas)
        {
            // The finished shapes' dimensions are drawn in every mode; the drawer itself returns
            // when it is inactive.
            foreach (Feature feature in trackOverlay.TrackShapeLayer.InternalFeatures)
                ShapeDimensionsDrawer.Draw(canvas, feature.GetShape());
            if (Mode != InteractionOverlayMode.ShapeDrawing)
                return;
            BaseShape shape = null;
            // A frame being dragged takes precedence; otherwise the clicked vertices are
            // previewed.
            if (dragStart != null && pointer != null)
                shape = GetFrameShape(dragStart.Value, pointer.Value);
            else if (vertices.Count > 0)
            {
                var points = new List<Vertex>(vertices);
                // The cursor is appended as a moving last vertex, unless it sits on the last
                // clicked vertex.
                if (pointer != null && !pointer.Value.Equals(vertices[vertices.Count - 1]))
                    points.Add(pointer.Value);
                // Non-line kinds show a polygon from 3 points on; with 2 points, e.g. one vertex
                // plus the cursor, they show a line.
                if (ShapeKind != ShapeKind.Line && points.Count >= 3)
                    shape = new PolygonShape(new RingShape(points));
                else if (points.Count >= 2)
                    shape = new LineShape(points);
            }
            if (shape is AreaBaseShape)
                canvas.DrawArea((AreaBaseShape)shape, ShapePen, ShapeBrush, DrawingLevel.LevelOne);
            else if (shape != null)
                canvas.DrawLine(canvas.ToScreenLines(shape).First(), ShapePen, DrawingLevel.LevelOne, 0, 0);
            // Vertex markers, 7 pixel white circles, go on level two, above the shape on level
            // one; frames have no clicked vertices, so they get no markers.
            foreach (Vertex vertex in vertices)
                canvas.DrawEllipse(canvas.ToScreen(vertex.X, vertex.Y), 7, 7, ShapePen, new GeoSolidBrush(GeoColor.StandardColors.White),
                    DrawingLevel.LevelTwo, 0, 0, PenBrushDrawingOrder.BrushFirst);
            ShapeDimensionsDrawer.Draw(canvas, shape);
        }

        private static ScreenPointF ToScreen(InteractionArguments args)
        {
            // Turns the event's world point back into pixels, using the event's own extent and map
            // size.
            return ExtentHelper.ToScreenCoordinate(args.CurrentExtent, args.WorldX, args.WorldY, args.MapWidth, args.MapHeight);
        }

        /// <summary>Whether the cursor left the system's drag rectangle about the press.</summary>
        private static bool IsDrag(ScreenPointF press, ScreenPointF release)
        {
            // The allowed move is half the system drag size each way; e.g. a 4 by 4 drag size
            // allows 2 pixels.
            return Math.Abs(release.X - press.X) > System.Windows.Forms.SystemInformation.DragSize.Width / 2 ||
                Math.Abs(release.Y - press.Y) > System.Windows.Forms.SystemInformation.DragSize.Height / 2;
        }

        private void Start(InteractionOverlayMode mode, ShapeKind shapeKind)
        {
            vertices.Clear();
            dragStart = null;
            Mode = mode;
            ShapeKind = shapeKind;
            // The track overlay gets a track mode only for shape drawing; any other mode sets it
            // to None.
            trackOverlay.TrackMode = mode == InteractionOverlayMode.ShapeDrawing ? ToTrackMode(shapeKind) : TrackMode.None;
            InteractionStarted?.Invoke(this, EventArgs.Empty);
        }

        private void Finish(BaseShape shape)
        {
            ShapeKind kind = ShapeKind;
            // Only drawn shapes are stored in the track layer; a pointed location is only
            // reported. Finish leaves the mode unchanged, so the interaction runs on until
            // StopInteraction.
            if (Mode == InteractionOverlayMode.ShapeDrawing)
                trackOverlay.TrackShapeLayer.InternalFeatures.Add(new Feature(shape));
            InteractionFinished?.Invoke(this, new ShapeEventArgs(kind, shape));
        }

        private void SearchNearestFeatures(PointShape point)
        {
            if (!NearestFeatureSearchingEnabled || FeaturesSearchManager == null)
                return;
            // The search starts from the visible feature layers; after the filtering handlers run,
            // OfType keeps only the feature layers among whatever they left.
            var layersArgs = new LayersEventArgs(FeaturesSearchManager.OverlaysManager.GetVisibleLayers<FeatureLayerWrp>().Cast<LayerWrp>());
            NearestFeatureSearchLayerFiltering?.Invoke(this, layersArgs);
            GeoWorldParams world = worldParamsProvider();
            var matches = FeaturesSearchManager.FindFeaturesNearbyShapes(new BaseShape[] { point },
                layersArgs.Layers.OfType<FeatureLayerWrp>(), world);
            NearestFeaturesFound?.Invoke(this, new FeaturesFoundEventArgs(matches));
            // A selected feature is a highlighted 3D line near the point (its altitude profile is shown).
            double radius = GeoHelper.GetMapDistance(FeaturesSearchManager.FeaturesSearchRadius, world.WorldExtent, world.ScreenWidth, world.ScreenHeight, world.GeographyUnit, DistanceUnitEx.Meter);
            // The first highlighted feature whose shape is a 3D line within that radius, measured
            // in meters, is the one reported.
            var selected = FeaturesSearchManager.OverlaysManager.InternalOverlay.HighlightLayer.Features.FirstOrDefault(item => item.Item2 is LineShape3D
                && item.Item2.GetDistanceTo(point, (GeographyUnit)world.GeographyUnit, DistanceUnit.Meter) <= radius);
            if (selected != null)
                FeatureSelected?.Invoke(this, new FeatureSelectedEventArgs(selected));
        }

        private static bool IsFrameKind(ShapeKind kind)
        {
            return kind == ShapeKind.Rectangle || kind == ShapeKind.Square || kind == ShapeKind.Circle || kind == ShapeKind.Ellipse;
        }

        private static TrackMode ToTrackMode(ShapeKind kind)
        {
            // Freehand and None have no track mode of their own, so they map to Custom.
            switch (kind)
            {
                case ShapeKind.Point: return TrackMode.Point;
                case ShapeKind.Line: return TrackMode.Line;
                case ShapeKind.Polygon: return TrackMode.Polygon;
                case ShapeKind.Rectangle: return TrackMode.Rectangle;
                case ShapeKind.Square: return TrackMode.Square;
                case ShapeKind.Circle: return TrackMode.Circle;
                case ShapeKind.Ellipse: return TrackMode.Ellipse;
                default: return TrackMode.Custom;
            }
        }
    }
}
