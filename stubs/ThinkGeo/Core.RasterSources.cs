// Stand-in for the map library's image-file raster sources and their layers. GdiPlusRasterSource
// reads what System.Drawing reads (BMP, PNG, JPEG, GIF, TIFF); its place on the map comes from the
// extent it is given or from a world file beside the image (six lines: pixel width, two rotation
// terms, pixel height, and the centre of the upper-left pixel). GeoTiffRasterSource reads the TIFF
// image and its world file (GeoTIFF tags are not read). JPEG 2000 and MrSID images are read the
// same way, which works only where System.Drawing has a codec for them; otherwise Open says so.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>An image file laid on the map by a given extent or by its world file.</summary>
    [Serializable]
    public abstract class ImageFileRasterSource : RasterSource
    {
        [NonSerialized]
        private Bitmap image;
        private RectangleShape imageExtent;

        protected ImageFileRasterSource(string imagePathFilename, string worldFilePathFilename)
        {
            PathFilename = imagePathFilename;
            WorldFilePathFilename = worldFilePathFilename;
        }

        protected ImageFileRasterSource(string imagePathFilename, RectangleShape imageExtent)
        {
            PathFilename = imagePathFilename;
            this.imageExtent = imageExtent;
        }

        public string PathFilename { get; set; }
        public string WorldFilePathFilename { get; set; }

        protected override void OpenCore()
        {
            if (string.IsNullOrEmpty(PathFilename) || !File.Exists(PathFilename))
                throw new FileNotFoundException("The image file was not found.", PathFilename);
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(PathFilename)))
                    image = new Bitmap(stream);
            }
            catch (ArgumentException ex)
            {
                throw new NotSupportedException("The image format of " + PathFilename + " cannot be read here.", ex);
            }
            if (imageExtent == null)
                imageExtent = ReadWorldFile(GetWorldFilePath(), image.Width, image.Height);
        }

        protected override void CloseCore()
        {
            if (image != null) image.Dispose();
            image = null;
        }

        protected override RectangleShape GetBoundingBoxCore()
        {
            return imageExtent ?? new RectangleShape();
        }

        protected override int GetImageWidthCore() { return image == null ? 0 : image.Width; }
        protected override int GetImageHeightCore() { return image == null ? 0 : image.Height; }

        /// <summary>The part of the image inside the world extent, drawn on a canvas of the given size.</summary>
        protected override GeoImage GetImageCore(RectangleShape worldExtent, int canvasWidth, int canvasHeight)
        {
            using (var canvas = new Bitmap(Math.Max(canvasWidth, 1), Math.Max(canvasHeight, 1)))
            {
                if (image != null && imageExtent != null && imageExtent.Width > 0 && imageExtent.Height > 0)
                {
                    RectangleShape part = imageExtent.GetIntersection(worldExtent);
                    if (part.Width > 0 && part.Height > 0)
                    {
                        double pixelWidth = imageExtent.Width / image.Width;
                        double pixelHeight = imageExtent.Height / image.Height;
                        var source = new RectangleF((float)((part.MinX - imageExtent.MinX) / pixelWidth), (float)((imageExtent.MaxY - part.MaxY) / pixelHeight),
                            (float)(part.Width / pixelWidth), (float)(part.Height / pixelHeight));
                        var target = new RectangleF((float)((part.MinX - worldExtent.MinX) / worldExtent.Width * canvasWidth),
                            (float)((worldExtent.MaxY - part.MaxY) / worldExtent.Height * canvasHeight),
                            (float)(part.Width / worldExtent.Width * canvasWidth), (float)(part.Height / worldExtent.Height * canvasHeight));
                        using (var graphics = Graphics.FromImage(canvas))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.DrawImage(image, target, source, GraphicsUnit.Pixel);
                        }
                    }
                }
                using (var stream = new MemoryStream())
                {
                    canvas.Save(stream, ImageFormat.Png);
                    stream.Position = 0;
                    return new GeoImage(stream);
                }
            }
        }

        /// <summary>The world file named, else the one beside the image (.jgw, .pgw, .tfw, ... or .wld).</summary>
        private string GetWorldFilePath()
        {
            if (!string.IsNullOrEmpty(WorldFilePathFilename))
                return WorldFilePathFilename;
            string extension = Path.GetExtension(PathFilename);
            string candidate = extension.Length >= 3 ? Path.ChangeExtension(PathFilename, "." + extension[1] + extension[extension.Length - 1] + "w") : null;
            if (candidate != null && File.Exists(candidate))
                return candidate;
            return Path.ChangeExtension(PathFilename, ".wld");
        }

        private static RectangleShape ReadWorldFile(string worldFilePath, int imageWidth, int imageHeight)
        {
            if (!File.Exists(worldFilePath))
                throw new FileNotFoundException("The world file of the image was not found.", worldFilePath);
            double[] values = File.ReadAllLines(worldFilePath).Where(line => line.Trim().Length > 0).Take(6)
                .Select(line => double.Parse(line.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
            if (values.Length < 6)
                throw new InvalidDataException("A world file holds six numbers: " + worldFilePath);
            double pixelWidth = values[0], pixelHeight = values[3], centerX = values[4], centerY = values[5];
            double left = centerX - pixelWidth / 2;
            double top = centerY - pixelHeight / 2;
            return new RectangleShape(left, top, left + pixelWidth * imageWidth, top + pixelHeight * imageHeight);
        }
    }

    [Serializable]
    public class GdiPlusRasterSource : ImageFileRasterSource
    {
        public GdiPlusRasterSource(string imagePathFilename, string worldFilePathFilename) : base(imagePathFilename, worldFilePathFilename) { }
        public GdiPlusRasterSource(string imagePathFilename, RectangleShape imageExtent) : base(imagePathFilename, imageExtent) { }
    }

    [Serializable]
    public class GeoTiffRasterSource : ImageFileRasterSource
    {
        public GeoTiffRasterSource(string imagePathFilename, string worldFilePathFilename) : base(imagePathFilename, worldFilePathFilename) { }
        public GeoTiffRasterSource(string imagePathFilename, RectangleShape imageExtent) : base(imagePathFilename, imageExtent) { }
    }

    [Serializable]
    public class Jpeg2000RasterSource : ImageFileRasterSource
    {
        public Jpeg2000RasterSource(string imagePathFilename, string worldFilePathFilename) : base(imagePathFilename, worldFilePathFilename) { }
        public Jpeg2000RasterSource(string imagePathFilename, RectangleShape imageExtent) : base(imagePathFilename, imageExtent) { }
    }

    [Serializable]
    public class MrSidRasterSource : ImageFileRasterSource
    {
        public MrSidRasterSource(string imagePathFilename, string worldFilePathFilename) : base(imagePathFilename, worldFilePathFilename) { }
        public MrSidRasterSource(string imagePathFilename, RectangleShape imageExtent) : base(imagePathFilename, imageExtent) { }
    }

    [Serializable]
    public class GdiPlusRasterLayer : RasterLayer
    {
        public GdiPlusRasterLayer(string imagePathFilename, string worldFilePathFilename) { ImageSource = new GdiPlusRasterSource(imagePathFilename, worldFilePathFilename); }
        public GdiPlusRasterLayer(string imagePathFilename, RectangleShape imageExtent) { ImageSource = new GdiPlusRasterSource(imagePathFilename, imageExtent); }
    }

    [Serializable]
    public class GeoTiffRasterLayer : RasterLayer
    {
        public GeoTiffRasterLayer(string imagePathFilename, string worldFilePathFilename) { ImageSource = new GeoTiffRasterSource(imagePathFilename, worldFilePathFilename); }
        public GeoTiffRasterLayer(string imagePathFilename, RectangleShape imageExtent) { ImageSource = new GeoTiffRasterSource(imagePathFilename, imageExtent); }
    }

    [Serializable]
    public class Jpeg2000RasterLayer : RasterLayer
    {
        public Jpeg2000RasterLayer(string imagePathFilename, string worldFilePathFilename) { ImageSource = new Jpeg2000RasterSource(imagePathFilename, worldFilePathFilename); }
        public Jpeg2000RasterLayer(string imagePathFilename, RectangleShape imageExtent) { ImageSource = new Jpeg2000RasterSource(imagePathFilename, imageExtent); }
    }

    [Serializable]
    public class MrSidRasterLayer : RasterLayer
    {
        public MrSidRasterLayer(string imagePathFilename, string worldFilePathFilename) { ImageSource = new MrSidRasterSource(imagePathFilename, worldFilePathFilename); }
        public MrSidRasterLayer(string imagePathFilename, RectangleShape imageExtent) { ImageSource = new MrSidRasterSource(imagePathFilename, imageExtent); }
    }
}
