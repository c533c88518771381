/*
 * Renders a map extent into an in-memory bitmap of a chosen pixel size and saves it as an image
 * file. The four-argument Print stores the format and size in fields and then calls the inherited
 * two-argument Print with the path. The overriding Print reads those fields, draws through the
 * base PrintCore onto a GDI+ canvas, and writes the bitmap to the inherited FilePath.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Printing;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public class ImageFilePrintingProvider : FilePrintingProvider
    {
        /// <summary>
        /// Starts as an empty Size, so it must be set through the four-argument Print or ImageSize
        /// before the override runs, because a Bitmap cannot be created with zero width or height.
        /// </summary>
        private Size imageSize;
        private ImageFormat imageFormat = ImageFormat.Png;

        public ImageFilePrintingProvider(IPageConfig pageSettings, IPrinterConfig printerSettings, GeographyUnitEx geographyUnit)
            : base(pageSettings, printerSettings, geographyUnit)
        {
        }

        public void Print(RectangleShape worldExtent, string filePath, ImageFormat imageFormat, Size imageSize)
        {
            // Both fields are assigned before the hand-off because the override reads them rather
            // than taking parameters.
            this.imageFormat = imageFormat;
            this.imageSize = imageSize;
            Print(worldExtent, filePath);  
        }
        
        public override void Print(RectangleShape worldExtent)
        {
            Bitmap bitmap = new Bitmap(imageSize.Width, imageSize.Height);
            GdiPlusGeoCanvas canvas = new GdiPlusGeoCanvas();
            base.PrintCore(worldExtent, canvas, bitmap, imageSize, false);
            // Uses the field instead of the ImageFormat class name, so a format set through the
            // property or the four-argument Print applies, with PNG as the default.
            bitmap.Save(FilePath, this.imageFormat);
        }

        public ImageFormat ImageFormat
        {
            get { return imageFormat; }
            set { imageFormat = value; }
        }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; }
        }

    }
}
