// Stand-in for the map library's drawing canvas (GeoCanvas) and its GDI+ canvas. It keeps the
// world extent and the image it draws on, turns world coordinates into screen points and draws
// areas, lines, points, texts (centred on their point) and images (turned by their angle) with
// System.Drawing. No labelling engine is rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>A label's place on the screen, as the styles collect them.</summary>
    public class SimpleCandidate
    {
        public SimpleCandidate() { }
        public SimpleCandidate(string originalText, IEnumerable<ScreenPointF> screenArea)
        {
            OriginalText = originalText;
            ScreenArea = screenArea == null ? new List<ScreenPointF>() : new List<ScreenPointF>(screenArea);
        }
        public string OriginalText { get; set; }
        public List<ScreenPointF> ScreenArea { get; private set; } = new List<ScreenPointF>();
    }

    public abstract class GeoCanvas
    {
        public bool IsDrawing { get; protected set; }
        public object NativeImage { get; protected set; }
        public RectangleShape CurrentWorldExtent { get; protected set; }
        public GeographyUnit MapUnit { get; protected set; }
        public float Width { get; protected set; }
        public float Height { get; protected set; }
        public DrawingQuality DrawingQuality { get; set; }
        public bool HasDrawn { get; protected set; }

        public void BeginDrawing(object nativeImage, RectangleShape worldExtent, GeographyUnit drawingMapUnit)
        {
            NativeImage = nativeImage;
            CurrentWorldExtent = worldExtent;
            MapUnit = drawingMapUnit;
            IsDrawing = true;
            BeginDrawingCore(nativeImage, worldExtent, drawingMapUnit);
        }

        public void EndDrawing()
        {
            EndDrawingCore();
            IsDrawing = false;
        }

        public void Flush() { FlushCore(); }

        public double GetCurrentScale() { return ZoomLevelSet.GetScale(CurrentWorldExtent, Width, MapUnit); }

        /// <summary>Screen point of a world position on the current extent.</summary>
        public ScreenPointF ToScreen(double worldX, double worldY)
        {
            var extent = CurrentWorldExtent;
            if (extent == null || extent.Width <= 0 || extent.Height <= 0) return new ScreenPointF((float)worldX, (float)worldY);
            return new ScreenPointF(
                (float)((worldX - extent.UpperLeftPoint.X) / extent.Width * Width),
                (float)((extent.UpperLeftPoint.Y - worldY) / extent.Height * Height));
        }

        public void Clear(GeoBrush fillBrush) { ClearCore(fillBrush); }

        public DrawingRectangleF MeasureText(string text, GeoFont font) { return MeasureTextCore(text, font); }

        public void DrawArea(IEnumerable<ScreenPointF[]> screenPoints, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder)
        {
            DrawAreaCore(screenPoints, outlinePen, fillBrush, drawingLevel, xOffset, yOffset, penBrushDrawingOrder);
        }

        public void DrawArea(AreaBaseShape shape, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel)
        {
            DrawArea(ToScreenRings(shape), outlinePen, fillBrush, drawingLevel, 0, 0, PenBrushDrawingOrder.BrushFirst);
        }

        public void DrawLine(IEnumerable<ScreenPointF> screenPoints, GeoPen linePen, DrawingLevel drawingLevel, float xOffset, float yOffset)
        {
            DrawLineCore(screenPoints, linePen, drawingLevel, xOffset, yOffset);
        }

        public void DrawEllipse(ScreenPointF screenPoint, float width, float height, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder)
        {
            DrawEllipseCore(screenPoint, width, height, outlinePen, fillBrush, drawingLevel, xOffset, yOffset, penBrushDrawingOrder);
        }

        public void DrawText(string text, GeoFont font, GeoBrush fillBrush, GeoPen haloPen, IEnumerable<ScreenPointF> textPathInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle)
        {
            DrawTextCore(text, font, fillBrush, haloPen, textPathInScreen, drawingLevel, xOffset, yOffset, rotateAngle);
        }

        public void DrawTextWithScreenCoordinate(string text, GeoFont font, GeoBrush fillBrush, float centerXInScreen, float centerYInScreen, DrawingLevel drawingLevel)
        {
            DrawText(text, font, fillBrush, null, new[] { new ScreenPointF(centerXInScreen, centerYInScreen) }, drawingLevel, 0, 0, 0);
        }

        public void DrawScreenImageWithoutScaling(GeoImage image, float centerXInScreen, float centerYInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle)
        {
            DrawScreenImageWithoutScalingCore(image, centerXInScreen, centerYInScreen, drawingLevel, xOffset, yOffset, rotateAngle);
        }

        /// <summary>The rings of an area shape (or of its parts) as screen points.</summary>
        public IEnumerable<ScreenPointF[]> ToScreenRings(BaseShape shape)
        {
            var geometry = new NetTopologySuite.IO.WKBReader().Read(shape.GetWellKnownBinary());
            for (int i = 0; i < geometry.NumGeometries; i++)
            {
                var polygon = geometry.GetGeometryN(i) as NetTopologySuite.Geometries.Polygon;
                if (polygon == null) continue;
                yield return polygon.ExteriorRing.Coordinates.Select(c => ToScreen(c.X, c.Y)).ToArray();
                foreach (var hole in polygon.InteriorRings)
                    yield return hole.Coordinates.Select(c => ToScreen(c.X, c.Y)).ToArray();
            }
        }

        /// <summary>The lines of a line shape (or of its parts) as screen points.</summary>
        public IEnumerable<ScreenPointF[]> ToScreenLines(BaseShape shape)
        {
            var geometry = new NetTopologySuite.IO.WKBReader().Read(shape.GetWellKnownBinary());
            for (int i = 0; i < geometry.NumGeometries; i++)
            {
                var part = geometry.GetGeometryN(i);
                if (part is NetTopologySuite.Geometries.LineString)
                    yield return part.Coordinates.Select(c => ToScreen(c.X, c.Y)).ToArray();
            }
        }

        protected abstract void BeginDrawingCore(object nativeImage, RectangleShape worldExtent, GeographyUnit drawingMapUnit);
        protected abstract void EndDrawingCore();
        protected virtual void FlushCore() { }
        protected abstract void ClearCore(GeoBrush fillBrush);
        protected abstract DrawingRectangleF MeasureTextCore(string text, GeoFont font);
        protected abstract void DrawAreaCore(IEnumerable<ScreenPointF[]> screenPoints, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder);
        protected abstract void DrawLineCore(IEnumerable<ScreenPointF> screenPoints, GeoPen linePen, DrawingLevel drawingLevel, float xOffset, float yOffset);
        protected abstract void DrawEllipseCore(ScreenPointF screenPoint, float width, float height, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder);
        protected abstract void DrawTextCore(string text, GeoFont font, GeoBrush fillBrush, GeoPen haloPen, IEnumerable<ScreenPointF> textPathInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle);
        protected abstract void DrawScreenImageWithoutScalingCore(GeoImage image, float centerXInScreen, float centerYInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle);
    }

    /// <summary>The canvas that draws on a System.Drawing Bitmap (or on a Graphics it is handed).</summary>
    public class GdiPlusGeoCanvas : GeoCanvas
    {
        private Graphics graphics;
        private bool ownsGraphics;

        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.HighQuality;
        public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.Default;
        public CompositingQuality CompositingQuality { get; set; } = CompositingQuality.Default;
        public CompositingMode CompositingMode { get; set; } = CompositingMode.SourceOver;
        public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }

        protected override void BeginDrawingCore(object nativeImage, RectangleShape worldExtent, GeographyUnit drawingMapUnit)
        {
            var image = nativeImage as Image;
            if (image != null)
            {
                graphics = Graphics.FromImage(image);
                ownsGraphics = true;
                Width = image.Width;
                Height = image.Height;
            }
            else
            {
                graphics = nativeImage as Graphics;
                ownsGraphics = false;
                if (graphics != null)
                {
                    var bounds = graphics.VisibleClipBounds;
                    Width = bounds.Width;
                    Height = bounds.Height;
                }
            }
            if (graphics != null)
            {
                graphics.SmoothingMode = SmoothingMode;
                graphics.InterpolationMode = InterpolationMode;
                graphics.CompositingQuality = CompositingQuality;
                graphics.CompositingMode = CompositingMode;
                graphics.TextRenderingHint = TextRenderingHint;
            }
        }

        protected override void EndDrawingCore()
        {
            if (graphics != null)
            {
                graphics.Flush();
                if (ownsGraphics) graphics.Dispose();
            }
            graphics = null;
        }

        protected override void FlushCore() { if (graphics != null) graphics.Flush(); }

        protected override void ClearCore(GeoBrush fillBrush)
        {
            if (graphics == null || fillBrush == null) return;
            using (var brush = fillBrush.ToBrush(new RectangleF(0, 0, Width, Height)))
                graphics.FillRectangle(brush, 0, 0, Width, Height);
        }

        protected override DrawingRectangleF MeasureTextCore(string text, GeoFont font)
        {
            SizeF size;
            using (var gdiFont = font.ToFont())
            {
                if (graphics != null) size = graphics.MeasureString(text ?? string.Empty, gdiFont);
                else using (var bitmap = new Bitmap(1, 1)) using (var g = Graphics.FromImage(bitmap)) size = g.MeasureString(text ?? string.Empty, gdiFont);
            }
            return new DrawingRectangleF(size.Width / 2, size.Height / 2, size.Width, size.Height);
        }

        private static PointF[] Shift(IEnumerable<ScreenPointF> points, float xOffset, float yOffset)
        {
            return points.Select(p => new PointF(p.X + xOffset, p.Y + yOffset)).ToArray();
        }

        /// <summary>
        /// Like every draw method in this canvas, this ignores drawingLevel and paints straight
        /// onto the one Graphics in call order. In the library, a drawing level decides the
        /// layering, so anything on a higher level ends up above lower levels whatever order the
        /// calls come in.
        /// </summary>
        protected override void DrawAreaCore(IEnumerable<ScreenPointF[]> screenPoints, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder)
        {
            if (graphics == null) return;
            using (var path = new GraphicsPath(FillMode.Alternate))
            {
                foreach (var ring in screenPoints)
                    if (ring != null && ring.Length > 2) path.AddPolygon(Shift(ring, xOffset, yOffset));
                var bounds = path.GetBounds();
                if (penBrushDrawingOrder == PenBrushDrawingOrder.PenFirst) Outline(path, outlinePen, bounds);
                if (fillBrush != null)
                    using (var brush = fillBrush.ToBrush(bounds)) graphics.FillPath(brush, path);
                if (penBrushDrawingOrder == PenBrushDrawingOrder.BrushFirst) Outline(path, outlinePen, bounds);
            }
        }

        private void Outline(GraphicsPath path, GeoPen outlinePen, RectangleF bounds)
        {
            if (outlinePen == null) return;
            using (var pen = outlinePen.ToPen(bounds)) graphics.DrawPath(pen, path);
        }

        protected override void DrawLineCore(IEnumerable<ScreenPointF> screenPoints, GeoPen linePen, DrawingLevel drawingLevel, float xOffset, float yOffset)
        {
            var points = Shift(screenPoints, xOffset, yOffset);
            if (graphics == null || linePen == null || points.Length < 2) return;
            using (var pen = linePen.ToPen(new RectangleF(0, 0, Width, Height))) graphics.DrawLines(pen, points);
        }

        protected override void DrawEllipseCore(ScreenPointF screenPoint, float width, float height, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel, float xOffset, float yOffset, PenBrushDrawingOrder penBrushDrawingOrder)
        {
            if (graphics == null) return;
            var rect = new RectangleF(screenPoint.X + xOffset - width / 2, screenPoint.Y + yOffset - height / 2, width, height);
            if (fillBrush != null) using (var brush = fillBrush.ToBrush(rect)) graphics.FillEllipse(brush, rect);
            if (outlinePen != null) using (var pen = outlinePen.ToPen(rect)) graphics.DrawEllipse(pen, rect);
        }

        /// <summary>The text centred on the first point of its path (moved by the offsets), turned
        /// about it by rotateAngle degrees counter-clockwise. The halo is not drawn.</summary>
        protected override void DrawTextCore(string text, GeoFont font, GeoBrush fillBrush, GeoPen haloPen, IEnumerable<ScreenPointF> textPathInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle)
        {
            if (graphics == null || string.IsNullOrEmpty(text) || font == null) return;
            var point = textPathInScreen.FirstOrDefault();
            var state = Turn(point.X + xOffset, point.Y + yOffset, rotateAngle);
            using (var gdiFont = font.ToFont())
            using (var brush = (fillBrush ?? new GeoSolidBrush(GeoColor.StandardColors.Black)).ToBrush(new RectangleF(0, 0, Width, Height)))
            {
                var size = graphics.MeasureString(text, gdiFont);
                graphics.DrawString(text, gdiFont, brush, -size.Width / 2, -size.Height / 2);
            }
            graphics.Restore(state);
        }

        /// <summary>Moves the origin to a screen point and turns about it (degrees counter-clockwise);
        /// the state returned restores the drawing's transform.</summary>
        private GraphicsState Turn(float x, float y, float rotateAngle)
        {
            var state = graphics.Save();
            graphics.TranslateTransform(x, y);
            if (rotateAngle % 360 != 0) graphics.RotateTransform(-rotateAngle);
            return state;
        }

        protected override void DrawScreenImageWithoutScalingCore(GeoImage image, float centerXInScreen, float centerYInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle)
        {
            if (graphics == null || image == null) return;
            using (var bitmap = image.ToBitmap())
            {
                if (bitmap == null) return;
                var state = Turn(centerXInScreen + xOffset, centerYInScreen + yOffset, rotateAngle);
                graphics.DrawImage(bitmap, (int)(-bitmap.Width / 2f), (int)(-bitmap.Height / 2f), bitmap.Width, bitmap.Height);
                graphics.Restore(state);
            }
        }
    }
}
