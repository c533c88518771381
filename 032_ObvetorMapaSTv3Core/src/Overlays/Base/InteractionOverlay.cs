using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Selection.Events;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;

namespace Obvetor.MapaSTv3.Core.Overlays.Base
{
    /// <summary>
    /// The overlay that turns mouse actions on the map into shapes: a pointed location or a drawn
    /// shape (clicked vertices, finished by a right click, or a dragged frame for rectangles,
    /// squares, circles and ellipses). With no interaction running, a click searches the features
    /// near the pointed location.
    /// </summary>
    public class InteractionOverlay : Overlay
    {
        private readonly TrackInteractiveOverlay trackOverlay;
        private readonly Func<GeoWorldParams> worldParamsProvider;
        private readonly List<Vertex> vertices = new List<Vertex>();
        private Vertex? dragStart;

        public InteractionOverlay(TrackInteractiveOverlay trackOverlay, Func<GeoWorldParams> worldParamsProvider)
        {
            this.trackOverlay = trackOverlay;
            this.worldParamsProvider = worldParamsProvider;
            ShapeDimensionsDrawer = new ShapeDimensionsDrawer();
            IsVisible = true;
        }

        public event EventHandler InteractionStarted;
        public event EventHandler InteractionStopped;
        public event ShapeEventHandler InteractionFinished;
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
            Start(shapeKind == ShapeKind.Point ? InteractionOverlayMode.LocationPointing : InteractionOverlayMode.ShapeDrawing, shapeKind);
        }

        public void StartInteraction(InteractionOverlayMode mode)
        {
            Start(mode, mode == InteractionOverlayMode.LocationPointing ? ShapeKind.Point : ShapeKind.None);
        }

        public void StopInteraction()
        {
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
            switch (ShapeKind)
            {
                case ShapeKind.Line:
                case ShapeKind.Polygon:
                case ShapeKind.Freehand:
                    if (args.MouseButton == MapMouseButton.Left)
                        vertices.Add(new Vertex(args.WorldX, args.WorldY));
                    else if (args.MouseButton == MapMouseButton.Right)
                    {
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
            if (Mode == InteractionOverlayMode.ShapeDrawing && args.MouseButton == MapMouseButton.Left && IsFrameKind(ShapeKind))
                dragStart = new Vertex(args.WorldX, args.WorldY);
        }

        public void MouseUp(InteractionArguments args)
        {
            if (dragStart == null || Mode != InteractionOverlayMode.ShapeDrawing)
                return;
            Vertex start = dragStart.Value;
            dragStart = null;
            double dx = args.WorldX - start.X, dy = args.WorldY - start.Y;
            if (dx == 0 && dy == 0)
                return;
            if (ShapeKind == ShapeKind.Square)
            {
                double side = Math.Max(Math.Abs(dx), Math.Abs(dy));
                dx = Math.Sign(dx == 0 ? 1 : dx) * side;
                dy = Math.Sign(dy == 0 ? 1 : dy) * side;
            }
            BaseShape shape;
            if (ShapeKind == ShapeKind.Circle || ShapeKind == ShapeKind.Ellipse)
            {
                double rx = ShapeKind == ShapeKind.Circle ? Math.Sqrt(dx * dx + dy * dy) : Math.Abs(dx);
                double ry = ShapeKind == ShapeKind.Circle ? rx : Math.Abs(dy);
                var ring = Enumerable.Range(0, 36).Select(i => new Vertex(
                    start.X + rx * Math.Cos(i * Math.PI / 18), start.Y + ry * Math.Sin(i * Math.PI / 18)));
                shape = new PolygonShape(new RingShape(ring));
            }
            else
            {
                double x2 = start.X + dx, y2 = start.Y + dy;
                shape = new RectangleShape(Math.Min(start.X, x2), Math.Max(start.Y, y2), Math.Max(start.X, x2), Math.Min(start.Y, y2));
            }
            Finish(shape);
        }

        public void MouseMove(InteractionArguments args)
        {
        }

        public void MouseWheel(InteractionArguments args)
        {
        }

        protected override void DrawCore(GeoCanvas canvas)
        {
        }

        private void Start(InteractionOverlayMode mode, ShapeKind shapeKind)
        {
            vertices.Clear();
            dragStart = null;
            Mode = mode;
            ShapeKind = shapeKind;
            trackOverlay.TrackMode = mode == InteractionOverlayMode.ShapeDrawing ? ToTrackMode(shapeKind) : TrackMode.None;
            InteractionStarted?.Invoke(this, EventArgs.Empty);
        }

        private void Finish(BaseShape shape)
        {
            ShapeKind kind = ShapeKind;
            InteractionFinished?.Invoke(this, new ShapeEventArgs(kind, shape));
        }

        private void SearchNearestFeatures(PointShape point)
        {
            if (!NearestFeatureSearchingEnabled || FeaturesSearchManager == null)
                return;
            var layersArgs = new LayersEventArgs(FeaturesSearchManager.OverlaysManager.GetVisibleLayers<FeatureLayerWrp>().Cast<LayerWrp>());
            NearestFeatureSearchLayerFiltering?.Invoke(this, layersArgs);
            var matches = FeaturesSearchManager.FindFeaturesNearbyShapes(new BaseShape[] { point },
                layersArgs.Layers.OfType<FeatureLayerWrp>(), worldParamsProvider());
            NearestFeaturesFound?.Invoke(this, new FeaturesFoundEventArgs(matches));
            if (matches.Count > 0)
                FeatureSelected?.Invoke(this, new FeatureSelectedEventArgs(Tuple.Create(matches[0].Feature, (BaseShape)point)));
        }

        private static bool IsFrameKind(ShapeKind kind)
        {
            return kind == ShapeKind.Rectangle || kind == ShapeKind.Square || kind == ShapeKind.Circle || kind == ShapeKind.Ellipse;
        }

        private static TrackMode ToTrackMode(ShapeKind kind)
        {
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
