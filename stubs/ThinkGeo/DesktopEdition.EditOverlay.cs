// Stand-in for ThinkGeo MapSuite Desktop Edition: the mouse interaction arguments that the map
// control wrapper (035 WinformsMapEx) builds for its interaction overlay, and BaseShape read from
// GeoJSON (035 MapRoutingManager), the map control zooming to a scale, a style drawn on a sample
// shape (035 StylePreviewEdit), the edit overlay of the map control (035 MapInteractionManager):
// a left press on a control point and a drag move that vertex of its shape (the map does not pan).
// Members as called.
using System;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.DesktopEdition
{
    public enum MapMouseButton { None, Left, Right, Middle, XButton1, XButton2 }

    public class InteractionArguments
    {
        public GeographyUnit MapUnit { get; set; }
        public RectangleShape CurrentExtent { get; set; }
        public double Scale { get; set; }
        public int MapWidth { get; set; }
        public int MapHeight { get; set; }
        public ZoomLevelSet ZoomLevelSet { get; set; }
        public ZoomLevelSnappingMode ZoomLevelSnapping { get; set; }
        public double WorldX { get; set; }
        public double WorldY { get; set; }
        public MapMouseButton MouseButton { get; set; }
        public int MouseWheelDelta { get; set; }
    }
}

namespace ThinkGeo.MapSuite.Core
{
    public abstract partial class BaseShape
    {
        /// <summary>Reads a GeoJSON geometry (NetTopologySuite's GeoJSON reader).</summary>
        public static BaseShape CreateShapeFromGeoJson(string geoJson)
        {
            return FromGeometry(new NetTopologySuite.IO.GeoJsonReader().Read<NetTopologySuite.Geometries.Geometry>(geoJson));
        }
    }
}

namespace ThinkGeo.MapSuite.DesktopEdition
{
    /// <summary>
    /// The overlay of the shapes being edited: their control points (vertices) are worked out
    /// from the shapes on request; it draws the shapes plainly in blue and the control points
    /// over them as small white circles. A vertex pressed (within a control point's size) is
    /// dragged: each move puts in its feature's place a new feature (same id and columns) whose
    /// shape has that vertex moved, and the control points follow.
    /// </summary>
    public class EditInteractiveOverlay : Overlay
    {
        private readonly PointStyle controlPointStyle = new PointStyle(PointSymbolType.Circle, new GeoSolidBrush(GeoColor.StandardColors.White), new GeoPen(GeoColor.StandardColors.Black, 1), 7);
        private int draggedFeature = -1, draggedVertex;

        public EditInteractiveOverlay()
        {
            var zoomLevel = EditShapesLayer.ZoomLevelSet.ZoomLevel01;
            zoomLevel.DefaultAreaStyle = new AreaStyle(new GeoPen(GeoColor.FromArgb(255, 0, 0, 255), 2), new GeoSolidBrush(GeoColor.FromArgb(100, 0, 0, 255)));
            zoomLevel.DefaultLineStyle = new LineStyle(new GeoPen(GeoColor.FromArgb(255, 0, 0, 255), 3));
            zoomLevel.DefaultPointStyle = new PointStyle(PointSymbolType.Circle, new GeoSolidBrush(GeoColor.FromArgb(255, 0, 0, 255)), new GeoPen(GeoColor.StandardColors.Black, 1), 10);
            zoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
        }

        public InMemoryFeatureLayer EditShapesLayer { get; private set; } = new InMemoryFeatureLayer();
        public System.Collections.ObjectModel.Collection<Feature> ControlPoints { get; } = new System.Collections.ObjectModel.Collection<Feature>();

        public void CalculateAllControlPoints()
        {
            ControlPoints.Clear();
            foreach (Feature feature in EditShapesLayer.InternalFeatures)
                foreach (var coordinate in feature.GetShape().ToGeometry().Coordinates)
                    ControlPoints.Add(new Feature(new PointShape(coordinate.X, coordinate.Y)));
        }

        /// <summary>Takes the vertex nearest the pressed world point, if within a control point's size (in world units a pixel); false if none.</summary>
        internal bool PressVertex(PointShape point, double worldPerPixel)
        {
            double nearest = controlPointStyle.SymbolSize * worldPerPixel;
            draggedFeature = -1;
            for (int f = 0; f < EditShapesLayer.InternalFeatures.Count; f++)
            {
                NetTopologySuite.Geometries.Coordinate[] coordinates = EditShapesLayer.InternalFeatures[f].GetShape().ToGeometry().Coordinates;
                for (int c = 0; c < coordinates.Length; c++)
                {
                    double distance = Math.Sqrt(Math.Pow(coordinates[c].X - point.X, 2) + Math.Pow(coordinates[c].Y - point.Y, 2));
                    if (distance < nearest) { nearest = distance; draggedFeature = f; draggedVertex = c; }
                }
            }
            return draggedFeature >= 0;
        }

        /// <summary>Moves the pressed vertex to the world point (the other end of a closed ring or line with it).</summary>
        internal void DragVertex(PointShape point)
        {
            if (draggedFeature < 0 || draggedFeature >= EditShapesLayer.InternalFeatures.Count) return;
            Feature feature = EditShapesLayer.InternalFeatures[draggedFeature];
            NetTopologySuite.Geometries.Geometry geometry = feature.GetShape().ToGeometry();
            geometry.Apply(new VertexMove(draggedVertex, point.X, point.Y));
            EditShapesLayer.InternalFeatures[draggedFeature] = new Feature(BaseShape.FromGeometry(geometry).GetWellKnownBinary(), feature.Id, feature.ColumnValues) { Tag = feature.Tag };
            CalculateAllControlPoints();
        }

        internal void ReleaseVertex() { draggedFeature = -1; }

        /// <summary>Sets the coordinate at an index of the geometry's coordinates (in their order), and its
        /// twin at the other end of a closed sequence.</summary>
        private sealed class VertexMove : NetTopologySuite.Geometries.ICoordinateSequenceFilter
        {
            private readonly int index;
            private readonly double x, y;
            private int first;
            private bool closed;

            public VertexMove(int index, double x, double y) { this.index = index; this.x = x; this.y = y; }

            public bool Done { get { return false; } }
            public bool GeometryChanged { get { return true; } }

            public void Filter(NetTopologySuite.Geometries.CoordinateSequence sequence, int i)
            {
                int last = sequence.Count - 1;
                if (i == 0) closed = last > 0 && sequence.GetCoordinate(0).Equals2D(sequence.GetCoordinate(last));
                if (first + i == index || closed && (i == 0 && first + last == index || i == last && first == index))
                {
                    sequence.SetX(i, x);
                    sequence.SetY(i, y);
                }
                if (i == last) first += sequence.Count;
            }
        }

        protected override void DrawCore(GeoCanvas canvas)
        {
            var labels = new System.Collections.ObjectModel.Collection<SimpleCandidate>();
            if (!EditShapesLayer.IsOpen) EditShapesLayer.Open();
            EditShapesLayer.Draw(canvas, labels);
            controlPointStyle.Draw(ControlPoints, canvas, labels, labels);
        }
    }

    public partial class WinformsMap
    {
        public EditInteractiveOverlay EditOverlay { get; set; } = new EditInteractiveOverlay();

        /// <summary>Zooms around the extent's centre to a map scale (1:N).</summary>
        public void ZoomToScale(double targetScale)
        {
            CurrentScale = targetScale;
        }
    }
}

namespace ThinkGeo.MapSuite.Core
{
    public abstract partial class Style
    {
        /// <summary>
        /// Draws the style on a sample shape placed in a screen rectangle of the canvas: a line
        /// across it for line styles, the rectangle itself for area styles, else a point (with a
        /// label for text styles) in its centre.
        /// </summary>
        public void DrawSample(GeoCanvas canvas, DrawingRectangleF drawingExtent)
        {
            RectangleShape extent = canvas.CurrentWorldExtent;
            Func<float, float, Vertex> toWorld = (x, y) => new Vertex(
                extent.LowerLeftPoint.X + x / canvas.Width * extent.Width,
                extent.UpperLeftPoint.Y - y / canvas.Height * extent.Height);
            float left = drawingExtent.CenterX - drawingExtent.Width / 2, right = drawingExtent.CenterX + drawingExtent.Width / 2;
            float top = drawingExtent.CenterY - drawingExtent.Height / 2, bottom = drawingExtent.CenterY + drawingExtent.Height / 2;
            BaseShape shape;
            if (this is LineStyle)
                shape = new LineShape(new[] { toWorld(left, bottom), toWorld(right, top) });
            else if (this is AreaStyle)
                shape = new PolygonShape(new RingShape(new[] { toWorld(left, top), toWorld(right, top), toWorld(right, bottom), toWorld(left, bottom), toWorld(left, top) }));
            else
            {
                Vertex center = toWorld(drawingExtent.CenterX, drawingExtent.CenterY);
                shape = new PointShape(center.X, center.Y);
            }
            var labels = new System.Collections.ObjectModel.Collection<SimpleCandidate>();
            Draw(new[] { new Feature(shape) }, canvas, labels, labels);
        }
    }
}
