// Stand-in for the desktop edition's map control (WinformsMap): a plain Windows Forms control
// that keeps the current extent, scale, map unit, zoom levels and overlays, does the extent and
// scale arithmetic, and paints its overlays (background, the user's overlays, adornments, track)
// through a GDI+ canvas. No tiling, animation or interactive tracking engine is rebuilt: the
// interactive overlays only hold what the code sets.
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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

    /// <summary>Holds the shapes being tracked (drawn by the user) in its layer.</summary>
    public class TrackInteractiveOverlay : Overlay
    {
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
                var changing = new CurrentExtentChangingWinformsMapEventArgs(currentExtent, value);
                CurrentExtentChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                currentExtent = value;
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
