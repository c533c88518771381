// Stand-in for the desktop edition's map control (WinformsMap): a plain Windows Forms control
// that keeps the current extent, scale, map unit, zoom levels and overlays, does the extent and
// scale arithmetic, and paints its overlays (background, the user's overlays, edit, track, adornments)
// through a GDI+ canvas. An extent set is widened to the control's width:height ratio and its scale
// snapped to a zoom level (ZoomLevelSnapping); a resize keeps what MapResizeMode names. A press
// focuses the map; the mouse wheel zooms to the next/previous zoom level about the cursor, a left
// drag pans while the track overlay tracks nothing (from a control point of the edit overlay it
// moves that vertex instead), and the map is redrawn while it tracks. No tiling or animation is rebuilt.
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace ThinkGeo.MapSuite.DesktopEdition
{
    /// <summary>The numbers are those of the program's own mirror (MapResizeModeEx).</summary>
    public enum MapResizeMode { PreserveScale = 0, PreserveScaleAndCenter = 1, PreserveExtent = 3 }
    public enum MapMouseWheelZoomMode { Default, WheelUpZoomIn, WheelUpZoomOut, Disabled }
    public enum MapDoubleLeftClickMode { Default, Disabled }
    public enum MapDoubleRightClickMode { Default, Disabled }
    /// <summary>The numbers are those of the program's own mirror (ZoomLevelSnappingModeEx).</summary>
    public enum ZoomLevelSnappingMode { Default = 0, Up = 1, None = 2, Down = 3, Nearest = 4 }
    public enum TrackMode { None, Point, Line, Polygon, Rectangle, Square, Circle, Ellipse, Multipoint, Custom }

    public class CurrentExtentChangingWinformsMapEventArgs : CancelEventArgs
    {
        public CurrentExtentChangingWinformsMapEventArgs(RectangleShape currentExtent, RectangleShape newExtent)
        {
            CurrentExtent = currentExtent;
            NewExtent = newExtent;
        }
        public RectangleShape CurrentExtent { get; private set; }
        public RectangleShape NewExtent { get; private set; }
    }

    public class CurrentExtentChangedWinformsMapEventArgs : EventArgs
    {
        public CurrentExtentChangedWinformsMapEventArgs(RectangleShape currentExtent) { CurrentExtent = currentExtent; }
        public RectangleShape CurrentExtent { get; private set; }
    }

    /// <summary>Fills the map's background.</summary>
    public class BackgroundOverlay : Overlay
    {
        public GeoBrush BackgroundBrush { get; set; } = new GeoSolidBrush(GeoColor.StandardColors.White);
        protected override void DrawCore(GeoCanvas canvas) { if (BackgroundBrush != null) canvas.Clear(BackgroundBrush); }
    }

    /// <summary>Holds the double click settings of the extent navigation.</summary>
    public class ExtentInteractiveOverlay : Overlay
    {
        public MapDoubleLeftClickMode DoubleLeftClickMode { get; set; }
        public MapDoubleRightClickMode DoubleRightClickMode { get; set; }
        protected override void DrawCore(GeoCanvas canvas) { }
    }

    /// <summary>Draws its adornment layers (scale bar, legend, ...) on top of the map.</summary>
    public class AdornmentOverlay : Overlay
    {
        public Collection<AdornmentLayer> Layers { get; private set; } = new Collection<AdornmentLayer>();

        protected override void DrawCore(GeoCanvas canvas)
        {
            var labels = new Collection<SimpleCandidate>();
            foreach (var layer in Layers)
            {
                if (!layer.IsVisible) continue;
                if (!layer.IsOpen) layer.Open();
                layer.Draw(canvas, labels);
            }
        }
    }

    /// <summary>Holds the shapes tracked (drawn by the user) in its layer, drawn in a plain blue.</summary>
    public class TrackInteractiveOverlay : Overlay
    {
        public TrackInteractiveOverlay()
        {
            var zoomLevel = TrackShapeLayer.ZoomLevelSet.ZoomLevel01;
            zoomLevel.DefaultAreaStyle = new AreaStyle(new GeoPen(GeoColor.FromArgb(255, 0, 0, 255), 2), new GeoSolidBrush(GeoColor.FromArgb(60, 0, 0, 255)));
            zoomLevel.DefaultLineStyle = new LineStyle(new GeoPen(GeoColor.FromArgb(255, 0, 0, 255), 2));
            zoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
        }

        public TrackMode TrackMode { get; set; }
        public InMemoryFeatureLayer TrackShapeLayer { get; private set; } = new InMemoryFeatureLayer();
        protected override void DrawCore(GeoCanvas canvas)
        {
            if (!TrackShapeLayer.IsOpen) TrackShapeLayer.Open();
            TrackShapeLayer.Draw(canvas, new Collection<SimpleCandidate>());
        }
    }

    public partial class WinformsMap : UserControl
    {
        private RectangleShape currentExtent = new RectangleShape(-180, 90, 180, -90);
        private Size fittedSize;
        private Point? panStart;
        private RectangleShape panStartExtent;
        private bool trackingAtPress;
        private bool editingAtPress;

        public WinformsMap()
        {
            DoubleBuffered = true;
            MapUnit = GeographyUnit.DecimalDegree;
            ZoomLevelSet = new ZoomLevelSet();
            MapResizeMode = MapResizeMode.PreserveScale;
        }

        public event EventHandler<CurrentExtentChangingWinformsMapEventArgs> CurrentExtentChanging;
        public event EventHandler<CurrentExtentChangedWinformsMapEventArgs> CurrentExtentChanged;

        public Collection<Overlay> Overlays { get; private set; } = new Collection<Overlay>();
        public BackgroundOverlay BackgroundOverlay { get; private set; } = new BackgroundOverlay();
        public ExtentInteractiveOverlay ExtentOverlay { get; private set; } = new ExtentInteractiveOverlay();
        public AdornmentOverlay AdornmentOverlay { get; private set; } = new AdornmentOverlay();
        public TrackInteractiveOverlay TrackOverlay { get; set; } = new TrackInteractiveOverlay();

        public GeographyUnit MapUnit { get; set; }
        public ZoomLevelSet ZoomLevelSet { get; set; }
        public ZoomLevelSnappingMode ZoomLevelSnapping { get; set; }
        public MapResizeMode MapResizeMode { get; set; }
        public MapMouseWheelZoomMode MouseWheelZoomMode { get; set; }
        public DrawingQuality DrawingQuality { get; set; }

        /// <summary>The extent shown; a change can be cancelled by CurrentExtentChanging.</summary>
        public RectangleShape CurrentExtent
        {
            get { return currentExtent; }
            set
            {
                if (value == null) return;
                value = FitToZoomLevel(value);
                var changing = new CurrentExtentChangingWinformsMapEventArgs(currentExtent, value);
                CurrentExtentChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                currentExtent = value;
                if (Width > 1 && Height > 1) fittedSize = Size;
                CurrentExtentChanged?.Invoke(this, new CurrentExtentChangedWinformsMapEventArgs(currentExtent));
                Invalidate();
            }
        }

        /// <summary>The map scale (1:N) of the current extent on this control.</summary>
        public double CurrentScale
        {
            get { return ZoomLevelSet.GetScale(currentExtent, Math.Max(Width, 1), MapUnit); }
            set
            {
                double scale = CurrentScale;
                if (value <= 0 || scale <= 0) return;
                var center = currentExtent.GetCenterPoint();
                double factor = value / scale;
                double halfWidth = currentExtent.Width * factor / 2, halfHeight = currentExtent.Height * factor / 2;
                CurrentExtent = new RectangleShape(center.X - halfWidth, center.Y + halfHeight, center.X + halfWidth, center.Y - halfHeight);
            }
        }

        /// <summary>Moves the extent so that the point is in its centre (the scale stays).</summary>
        public void CenterAt(PointShape worldPoint)
        {
            double halfWidth = currentExtent.Width / 2, halfHeight = currentExtent.Height / 2;
            CurrentExtent = new RectangleShape(worldPoint.X - halfWidth, worldPoint.Y + halfHeight, worldPoint.X + halfWidth, worldPoint.Y - halfHeight);
        }

        /// <summary>The extent widened to the control's width:height ratio about its centre, its scale
        /// snapped to a zoom level as ZoomLevelSnapping says (None: kept; Up: the nearest level at or
        /// closer than it; Down: at or wider than it; else the nearest).</summary>
        private RectangleShape FitToZoomLevel(RectangleShape extent)
        {
            if (Width <= 1 || Height <= 1 || extent.Width <= 0 || extent.Height <= 0) return extent;
            extent = ExtentHelper.GetDrawingExtent(extent, Width, Height);
            double scale = ZoomLevelSet.GetScale(extent, Width, MapUnit);
            var scales = ZoomLevelSet == null ? new List<double>() : ZoomLevelSet.CustomZoomLevels.Select(level => level.Scale).Where(s => s > 0).ToList();
            if (ZoomLevelSnapping == ZoomLevelSnappingMode.None || scales.Count == 0 || scale <= 0) return extent;
            var candidates = ZoomLevelSnapping == ZoomLevelSnappingMode.Up ? scales.Where(s => s <= scale * (1 + 1e-9)).ToList()
                : ZoomLevelSnapping == ZoomLevelSnappingMode.Down ? scales.Where(s => s >= scale * (1 - 1e-9)).ToList() : scales;
            double snapped = (candidates.Count > 0 ? candidates : scales).OrderBy(s => Math.Abs(s - scale)).First();
            return ScaleAbout(extent, extent.GetCenterPoint(), snapped / scale);
        }

        /// <summary>The extent grown (factor above 1) or shrunk about a world point that keeps its place on the screen.</summary>
        private static RectangleShape ScaleAbout(RectangleShape extent, PointShape fixedPoint, double factor)
        {
            double left = fixedPoint.X - (fixedPoint.X - extent.MinX) * factor, top = fixedPoint.Y + (extent.MaxY - fixedPoint.Y) * factor;
            return new RectangleShape(left, top, left + extent.Width * factor, top - extent.Height * factor);
        }

        /// <summary>A resize keeps the extent (fitted anew), or the scale with the centre or with the
        /// upper left corner, as MapResizeMode says.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width <= 1 || Height <= 1 || Size == fittedSize) return;
            if (MapResizeMode == MapResizeMode.PreserveExtent || fittedSize.Width <= 1 || fittedSize.Height <= 1)
            {
                CurrentExtent = currentExtent;
                return;
            }
            double resolution = currentExtent.Width / fittedSize.Width;
            double left = currentExtent.MinX, top = currentExtent.MaxY;
            if (MapResizeMode == MapResizeMode.PreserveScaleAndCenter)
            {
                var center = currentExtent.GetCenterPoint();
                left = center.X - Width * resolution / 2;
                top = center.Y + Height * resolution / 2;
            }
            CurrentExtent = new RectangleShape(left, top, left + Width * resolution, top - Height * resolution);
        }

        /// <summary>The wheel zooms to the next closer (wheel up, unless WheelUpZoomOut) or wider zoom
        /// level about the cursor: the world point under it stays there.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelZoomMode == MapMouseWheelZoomMode.Disabled || e.Delta == 0 || ZoomLevelSet == null || Width <= 1 || Height <= 1) return;
            bool zoomIn = (e.Delta > 0) != (MouseWheelZoomMode == MapMouseWheelZoomMode.WheelUpZoomOut);
            double scale = CurrentScale;
            var scales = ZoomLevelSet.CustomZoomLevels.Select(level => level.Scale).Where(s => s > 0).ToList();
            var next = zoomIn ? scales.Where(s => s < scale * (1 - 1e-6)).OrderByDescending(s => s) : scales.Where(s => s > scale * (1 + 1e-6)).OrderBy(s => s);
            if (!next.Any()) return;
            var cursor = ExtentHelper.ToWorldCoordinate(currentExtent, new ScreenPointF(e.X, e.Y), Width, Height);
            CurrentExtent = ScaleAbout(currentExtent, cursor, next.First() / scale);
        }

        /// <summary>A press focuses the map (the wheel goes to the focused control). A left press starts
        /// a pan unless the track overlay is tracking a shape or the press is on a control point of the
        /// edit overlay (a vertex drag then).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            trackingAtPress = TrackOverlay != null && TrackOverlay.TrackMode != TrackMode.None;
            editingAtPress = e.Button == MouseButtons.Left && !trackingAtPress && EditOverlay != null
                && EditOverlay.PressVertex(ExtentHelper.ToWorldCoordinate(currentExtent, new ScreenPointF(e.X, e.Y), Width, Height), currentExtent.Width / Width);
            if (e.Button == MouseButtons.Left && !trackingAtPress && !editingAtPress)
            {
                panStart = e.Location;
                panStartExtent = currentExtent;
            }
        }

        /// <summary>A drag past the system's drag size moves the map with the cursor; while the track
        /// overlay tracks, each move redraws the map (the shape follows the cursor).</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (editingAtPress && (e.Button & MouseButtons.Left) != 0)
            {
                EditOverlay.DragVertex(ExtentHelper.ToWorldCoordinate(currentExtent, new ScreenPointF(e.X, e.Y), Width, Height));
                Invalidate();
            }
            else if (panStart != null && (e.Button & MouseButtons.Left) != 0)
            {
                int dx = e.X - panStart.Value.X, dy = e.Y - panStart.Value.Y;
                if (currentExtent == panStartExtent && Math.Abs(dx) <= SystemInformation.DragSize.Width / 2 && Math.Abs(dy) <= SystemInformation.DragSize.Height / 2) return;
                double worldDx = dx * panStartExtent.Width / Width, worldDy = dy * panStartExtent.Height / Height;
                CurrentExtent = new RectangleShape(panStartExtent.MinX - worldDx, panStartExtent.MaxY + worldDy, panStartExtent.MaxX - worldDx, panStartExtent.MinY + worldDy);
            }
            else if (TrackOverlay != null && TrackOverlay.TrackMode != TrackMode.None)
                Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left) panStart = null;
            if (e.Button == MouseButtons.Left && editingAtPress) EditOverlay.ReleaseVertex();
            if (trackingAtPress) Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (trackingAtPress) Invalidate();
        }

        public void Refresh(Overlay overlay) { Invalidate(); }
        public void Refresh(IEnumerable<Overlay> overlays) { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0 || Height <= 0) return;
            using (var bitmap = new Bitmap(Width, Height))
            {
                var canvas = new GdiPlusGeoCanvas { DrawingQuality = DrawingQuality };
                canvas.BeginDrawing(bitmap, currentExtent, MapUnit);
                BackgroundOverlay.Draw(canvas);
                foreach (var overlay in new List<Overlay>(Overlays)) overlay.Draw(canvas);
                EditOverlay?.Draw(canvas);
                TrackOverlay?.Draw(canvas);
                AdornmentOverlay.Draw(canvas);
                canvas.EndDrawing();
                e.Graphics.CompositingQuality = CompositingQuality;
                e.Graphics.SmoothingMode = SmoothingMode;
                e.Graphics.DrawImageUnscaled(bitmap, 0, 0);
            }
            OnOverlaysDrawn(new OverlaysDrawnWinformsMapEventArgs(Overlays));
        }
    }
}
