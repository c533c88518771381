// Stand-in for the map library's drawing types: colours, pens, brushes, fonts, images, screen
// points and rectangles, and the drawing enumerations. They hold what the code sets and turn
// into System.Drawing objects where a canvas draws with them. The numbers of the enumerations
// are those that the program's own mirror enumerations (…Ex) pin, so the two cast into each other.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ThinkGeo.MapSuite.Core
{
    public enum DrawingLineCap { Flat = 0, ArrowAnchor = 2, DiamondAnchor = 4, Round = 5, NoAnchor = 6, RoundAnchor = 7, Square = 8, SquareAnchor = 9, Triangle = 10 }
    public enum DrawingLineJoin { Miter = 0, Bevel = 1, MiterClipped = 2, Round = 3 }
    public enum LineDashStyle { Solid = 0, Custom = 1, DashDot = 2, DashDotDot = 3, Dot = 4, Dash = 5 }
    public enum GeoDashCap { Flat, Round, Triangle }
    [Flags]
    public enum DrawingFontStyles { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum GeoHatchStyle { Horizontal = 0, Vertical = 1, ForwardDiagonal = 2, BackwardDiagonal = 3, Cross = 4, DiagonalCross = 5 }
    public enum GeoWrapMode { Tile, TileFlipX, TileFlipY, TileFlipXY, Clamp }
    public enum GeoLinearGradientDirection { LeftToRight, TopToBottom, RightToLeft, BottomToTop, UpperLeftToLowerRight, LowerRightToUpperLeft, UpperRightToLowerLeft, LowerLeftToUpperRight }
    public enum DrawingLevel { LowLevel, LevelOne, LevelTwo, LevelThree, LevelFour, LabelLevel }
    public enum PenBrushDrawingOrder { BrushFirst, PenFirst }
    public enum DrawingQuality { Default, HighQuality, HighSpeed }
    public enum DrawingExceptionMode { DrawException, ThrowException }

    /// <summary>An ARGB colour.</summary>
    [Serializable]
    public struct GeoColor
    {
        private readonly byte a, r, g, b;

        public GeoColor(int alpha, int red, int green, int blue)
        {
            a = (byte)alpha; r = (byte)red; g = (byte)green; b = (byte)blue;
        }

        public GeoColor(int red, int green, int blue) : this(255, red, green, blue) { }

        public GeoColor(int alpha, GeoColor color) : this(alpha, color.r, color.g, color.b) { }

        public byte AlphaComponent { get { return a; } }
        public byte RedComponent { get { return r; } }
        public byte GreenComponent { get { return g; } }
        public byte BlueComponent { get { return b; } }
        public bool IsTransparent { get { return a == 0; } }
        public float Hue { get { return ToColor().GetHue(); } }
        public float Saturation { get { return ToColor().GetSaturation(); } }
        public float Luminance { get { return ToColor().GetBrightness(); } }

        internal Color ToColor() { return Color.FromArgb(a, r, g, b); }

        public static GeoColor FromArgb(int alpha, int red, int green, int blue) { return new GeoColor(alpha, red, green, blue); }
        public static GeoColor FromArgb(int alpha, GeoColor color) { return new GeoColor(alpha, color); }
        public static GeoColor FromHtml(string htmlColor) { var c = ColorTranslator.FromHtml(htmlColor); return new GeoColor(c.A, c.R, c.G, c.B); }
        public static GeoColor FromOle(int oleColor) { var c = ColorTranslator.FromOle(oleColor); return new GeoColor(c.A, c.R, c.G, c.B); }
        public static GeoColor FromWin32(int win32Color) { var c = ColorTranslator.FromWin32(win32Color); return new GeoColor(c.A, c.R, c.G, c.B); }
        public static string ToHtml(GeoColor color) { return ColorTranslator.ToHtml(color.ToColor()); }
        public static int ToOle(GeoColor color) { return ColorTranslator.ToOle(color.ToColor()); }
        public static int ToWin32(GeoColor color) { return ColorTranslator.ToWin32(color.ToColor()); }

        public override bool Equals(object obj) { return obj is GeoColor && this == (GeoColor)obj; }
        public override int GetHashCode() { return (a << 24) | (r << 16) | (g << 8) | b; }
        public static bool operator ==(GeoColor left, GeoColor right) { return left.a == right.a && left.r == right.r && left.g == right.g && left.b == right.b; }
        public static bool operator !=(GeoColor left, GeoColor right) { return !(left == right); }
        public override string ToString() { return string.Format("A:{0} R:{1} G:{2} B:{3}", a, r, g, b); }

        private static GeoColor Named(KnownColor known) { var c = Color.FromKnownColor(known); return new GeoColor(c.A, c.R, c.G, c.B); }

        /// <summary>The named colours of the web palette.</summary>
        public static class StandardColors
        {
            public static GeoColor Transparent { get { return new GeoColor(0, 255, 255, 255); } }
            public static GeoColor Black { get { return Named(KnownColor.Black); } }
            public static GeoColor White { get { return Named(KnownColor.White); } }
            public static GeoColor Red { get { return Named(KnownColor.Red); } }
            public static GeoColor Green { get { return Named(KnownColor.Green); } }
            public static GeoColor Blue { get { return Named(KnownColor.Blue); } }
            public static GeoColor Yellow { get { return Named(KnownColor.Yellow); } }
            public static GeoColor Orange { get { return Named(KnownColor.Orange); } }
            public static GeoColor Purple { get { return Named(KnownColor.Purple); } }
            public static GeoColor Magenta { get { return Named(KnownColor.Magenta); } }
            public static GeoColor Cyan { get { return Named(KnownColor.Cyan); } }
            public static GeoColor Brown { get { return Named(KnownColor.Brown); } }
            public static GeoColor Maroon { get { return Named(KnownColor.Maroon); } }
            public static GeoColor Gray { get { return Named(KnownColor.Gray); } }
            public static GeoColor Silver { get { return Named(KnownColor.Silver); } }
            public static GeoColor LightSkyBlue { get { return Named(KnownColor.LightSkyBlue); } }
        }

        /// <summary>The plain colours.</summary>
        public static class SimpleColors
        {
            public static GeoColor Transparent { get { return StandardColors.Transparent; } }
            public static GeoColor Black { get { return StandardColors.Black; } }
            public static GeoColor White { get { return StandardColors.White; } }
            public static GeoColor Red { get { return StandardColors.Red; } }
            public static GeoColor Green { get { return StandardColors.Green; } }
            public static GeoColor Blue { get { return StandardColors.Blue; } }
        }
    }

    internal static class DrawingIds
    {
        private static long last;
        internal static long Next() { return System.Threading.Interlocked.Increment(ref last); }
    }

    [Serializable]
    public abstract class GeoBrush
    {
        private readonly long id = DrawingIds.Next();
        public long Id { get { return id; } }

        public GeoBrush CloneDeep() { return CloneDeepCore(); }
        protected virtual GeoBrush CloneDeepCore() { return (GeoBrush)MemberwiseClone(); }

        /// <summary>The System.Drawing brush that a canvas fills with.</summary>
        internal abstract Brush ToBrush(RectangleF area);
    }

    [Serializable]
    public class GeoSolidBrush : GeoBrush
    {
        public GeoSolidBrush() : this(GeoColor.StandardColors.Transparent) { }
        public GeoSolidBrush(GeoColor color) { Color = color; }
        public GeoColor Color { get; set; }
        internal override Brush ToBrush(RectangleF area) { return new SolidBrush(Color.ToColor()); }
    }

    [Serializable]
    public class GeoHatchBrush : GeoBrush
    {
        public GeoHatchBrush() : this(GeoHatchStyle.Horizontal, GeoColor.StandardColors.Black) { }
        public GeoHatchBrush(GeoHatchStyle hatchStyle, GeoColor foregroundColor) : this(hatchStyle, foregroundColor, GeoColor.StandardColors.Transparent) { }
        public GeoHatchBrush(GeoHatchStyle hatchStyle, GeoColor foregroundColor, GeoColor backgroundColor)
        {
            HatchStyle = hatchStyle; ForegroundColor = foregroundColor; BackgroundColor = backgroundColor;
        }
        public GeoHatchStyle HatchStyle { get; set; }
        public GeoColor ForegroundColor { get; set; }
        public GeoColor BackgroundColor { get; set; }
        internal override Brush ToBrush(RectangleF area)
        {
            return new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), HatchStyle.ToString()), ForegroundColor.ToColor(), BackgroundColor.ToColor());
        }
    }

    [Serializable]
    public class GeoLinearGradientBrush : GeoBrush
    {
        public GeoLinearGradientBrush() : this(GeoColor.StandardColors.White, GeoColor.StandardColors.Black, GeoLinearGradientDirection.LeftToRight) { }
        public GeoLinearGradientBrush(GeoColor startColor, GeoColor endColor, GeoLinearGradientDirection direction)
            : this(startColor, endColor, DirectionToAngle(direction)) { }
        public GeoLinearGradientBrush(GeoColor startColor, GeoColor endColor, float directionAngle)
        {
            StartColor = startColor; EndColor = endColor; DirectionAngle = directionAngle;
        }
        public GeoColor StartColor { get; set; }
        public GeoColor EndColor { get; set; }
        public float DirectionAngle { get; set; }
        public GeoWrapMode WrapMode { get; set; }

        private static float DirectionToAngle(GeoLinearGradientDirection direction)
        {
            switch (direction)
            {
                case GeoLinearGradientDirection.TopToBottom: return 90;
                case GeoLinearGradientDirection.RightToLeft: return 180;
                case GeoLinearGradientDirection.BottomToTop: return 270;
                case GeoLinearGradientDirection.UpperLeftToLowerRight: return 45;
                case GeoLinearGradientDirection.LowerRightToUpperLeft: return 225;
                case GeoLinearGradientDirection.UpperRightToLowerLeft: return 135;
                case GeoLinearGradientDirection.LowerLeftToUpperRight: return 315;
                default: return 0;
            }
        }

        internal override Brush ToBrush(RectangleF area)
        {
            if (area.Width <= 0 || area.Height <= 0) area = new RectangleF(area.X, area.Y, 1, 1);
            return new LinearGradientBrush(area, StartColor.ToColor(), EndColor.ToColor(), DirectionAngle);
        }
    }

    [Serializable]
    public class GeoTextureBrush : GeoBrush
    {
        public GeoTextureBrush() : this(new GeoImage()) { }
        public GeoTextureBrush(GeoImage geoImage) : this(geoImage, GeoWrapMode.Tile, new DrawingRectangleF()) { }
        public GeoTextureBrush(GeoImage geoImage, GeoWrapMode wrapMode, DrawingRectangleF drawingRectangleF)
        {
            GeoImage = geoImage; GeoWrapMode = wrapMode; DrawingRectangleF = drawingRectangleF;
        }
        public GeoImage GeoImage { get; set; }
        public GeoWrapMode GeoWrapMode { get; set; }
        public DrawingRectangleF DrawingRectangleF { get; set; }
        internal override Brush ToBrush(RectangleF area)
        {
            var bitmap = GeoImage == null ? null : GeoImage.ToBitmap();
            if (bitmap == null) return new SolidBrush(Color.Transparent);
            return new TextureBrush(bitmap, (WrapMode)Enum.Parse(typeof(WrapMode), GeoWrapMode.ToString()));
        }
    }

    [Serializable]
    public class GeoPen
    {
        private readonly long id = DrawingIds.Next();

        public GeoPen() : this(GeoColor.StandardColors.Black, 1) { }
        public GeoPen(GeoColor color) : this(color, 1) { }
        public GeoPen(GeoColor color, float width) : this(new GeoSolidBrush(color), width) { }
        public GeoPen(GeoBrush brush) : this(brush, 1) { }
        public GeoPen(GeoBrush brush, float width)
        {
            Brush = brush; Width = width; MiterLimit = 10;
            LineJoin = DrawingLineJoin.Round;
        }

        public long Id { get { return id; } }
        public GeoBrush Brush { get; set; }
        public GeoColor Color
        {
            get { var solid = Brush as GeoSolidBrush; return solid == null ? GeoColor.StandardColors.Transparent : solid.Color; }
            set { Brush = new GeoSolidBrush(value); }
        }
        public float Width { get; set; }
        public DrawingLineCap StartCap { get; set; }
        public DrawingLineCap EndCap { get; set; }
        public GeoDashCap DashCap { get; set; }
        public LineDashStyle DashStyle { get; set; }
        public Collection<float> DashPattern { get; private set; } = new Collection<float>();
        public DrawingLineJoin LineJoin { get; set; }
        public float MiterLimit { get; set; }

        public void SetLineCap(DrawingLineCap startCap, DrawingLineCap endCap, GeoDashCap dashCap)
        {
            StartCap = startCap; EndCap = endCap; DashCap = dashCap;
        }

        public GeoPen CloneDeep()
        {
            var copy = (GeoPen)MemberwiseClone();
            copy.Brush = Brush == null ? null : Brush.CloneDeep();
            copy.DashPattern = new Collection<float>(new System.Collections.Generic.List<float>(DashPattern));
            return copy;
        }

        internal Pen ToPen(RectangleF area)
        {
            var pen = new Pen(Brush == null ? new SolidBrush(System.Drawing.Color.Black) : Brush.ToBrush(area), Width);
            // Only the line join, the dash style and a custom dash pattern reach the GDI+ pen
            // here. The start cap, end cap, dash cap and miter limit are stored but never applied,
            // unlike the library's canvas, which draws with the pen's caps.
            pen.LineJoin = (LineJoin)(int)LineJoin;
            if (DashStyle == LineDashStyle.Custom && DashPattern.Count > 0)
            {
                var pattern = new float[DashPattern.Count];
                DashPattern.CopyTo(pattern, 0);
                pen.DashPattern = pattern;
            }
            else if (DashStyle != LineDashStyle.Custom)
            {
                pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), DashStyle.ToString());
            }
            return pen;
        }
    }

    [Serializable]
    public class GeoFont
    {
        private readonly long id = DrawingIds.Next();

        public GeoFont() : this("Arial", 9) { }
        public GeoFont(string fontName, float size) : this(fontName, size, DrawingFontStyles.Regular) { }
        public GeoFont(string fontName, float size, DrawingFontStyles style)
        {
            FontName = fontName; Size = size; Style = style;
        }

        public long Id { get { return id; } }
        public string FontName { get; set; }
        public float Size { get; set; }
        public DrawingFontStyles Style { get; set; }
        public bool IsBold { get { return (Style & DrawingFontStyles.Bold) != 0; } }
        public bool IsItalic { get { return (Style & DrawingFontStyles.Italic) != 0; } }
        public bool IsUnderline { get { return (Style & DrawingFontStyles.Underline) != 0; } }
        public bool IsStrikeout { get { return (Style & DrawingFontStyles.Strikeout) != 0; } }

        public GeoFont CloneDeep() { return (GeoFont)MemberwiseClone(); }

        internal Font ToFont() { return new Font(FontName, Size <= 0 ? 1 : Size, (FontStyle)(int)Style); }
    }

    /// <summary>An image kept as the bytes of an image file (or a path to one).</summary>
    [Serializable]
    public class GeoImage : IDisposable
    {
        private byte[] data;

        public GeoImage() { }

        public GeoImage(string pathFilename) { PathFilename = pathFilename; }

        public GeoImage(Stream imageStream)
        {
            using (var copy = new MemoryStream())
            {
                if (imageStream.CanSeek) imageStream.Position = 0;
                imageStream.CopyTo(copy);
                data = copy.ToArray();
            }
        }

        public GeoImage(int width, int height)
        {
            using (var bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1)))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                data = stream.ToArray();
            }
        }

        public string PathFilename { get; set; }
        public string FileName { get { return string.IsNullOrEmpty(PathFilename) ? string.Empty : Path.GetFileName(PathFilename); } }
        /// <summary>The image format's id (System.Drawing.Imaging.ImageFormat.Guid); PNG unless set.</summary>
        public Guid CanvasImageFormat { get; set; } = ImageFormat.Png.Guid;

        private byte[] GetBytes()
        {
            if (data == null && !string.IsNullOrEmpty(PathFilename) && File.Exists(PathFilename))
                return File.ReadAllBytes(PathFilename);
            return data;
        }

        internal Bitmap ToBitmap()
        {
            var bytes = GetBytes();
            if (bytes == null || bytes.Length == 0) return null;
            return new Bitmap(new MemoryStream(bytes));
        }

        public int GetWidth() { using (var b = ToBitmap()) return b == null ? 0 : b.Width; }
        public int GetHeight() { using (var b = ToBitmap()) return b == null ? 0 : b.Height; }

        /// <summary>The image's bytes; an empty image gives a 1x1 transparent PNG.</summary>
        public Stream GetImageStream(GeoCanvas canvas)
        {
            var bytes = GetBytes();
            if (bytes == null || bytes.Length == 0)
            {
                using (var bitmap = new Bitmap(1, 1))
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    bytes = stream.ToArray();
                }
            }
            return new MemoryStream(bytes);
        }

        public void Dispose() { }
    }

    [Serializable]
    public struct ScreenPointF
    {
        public ScreenPointF(float x, float y) : this() { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>A rectangle given by its centre and its size (in screen units).</summary>
    [Serializable]
    public struct DrawingRectangleF
    {
        public DrawingRectangleF(float centerX, float centerY, float width, float height) : this()
        {
            CenterX = centerX; CenterY = centerY; Width = width; Height = height;
        }
        public float CenterX { get; set; }
        public float CenterY { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public override bool Equals(object obj) { return obj is DrawingRectangleF && this == (DrawingRectangleF)obj; }
        public override int GetHashCode() { return CenterX.GetHashCode() ^ CenterY.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode(); }
        public static bool operator ==(DrawingRectangleF left, DrawingRectangleF right) { return left.CenterX == right.CenterX && left.CenterY == right.CenterY && left.Width == right.Width && left.Height == right.Height; }
        public static bool operator !=(DrawingRectangleF left, DrawingRectangleF right) { return !(left == right); }
    }
}
