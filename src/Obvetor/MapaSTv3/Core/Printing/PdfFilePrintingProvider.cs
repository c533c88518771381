/*
 * Writes the map to a single-page PDF file. The inherited PrintCore draws the map for the extent
 * into a bitmap of ImageSize. That bitmap is encoded as PNG and drawn into the page's drawing
 * area, scaled to keep its aspect ratio, and the document is then saved to FilePath. All page
 * geometry is taken in points, the unit PDFsharp works in. ImageSize must be set before Print,
 * because a zero size makes the Bitmap constructor fail.
 */
using Obvetor.Geo.Common.Printing;
using System.Drawing;
using ThinkGeo.MapSuite.Core;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp;
using Obvetor.Geo.Gui;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public class PdfFilePrintingProvider : FilePrintingProvider
    {
        private Size imageSize;

        public PdfFilePrintingProvider(IPageConfig pageSettings, IPrinterConfig printerSettings, GeographyUnitEx geographyUnit)
            : base(pageSettings, printerSettings, geographyUnit) { }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; }
        }

        public override void Print(RectangleShape worldExtent)
        {
            PdfDocument document = new PdfDocument();
            Image printImage = new Bitmap(imageSize.Width, imageSize.Height);
            try
            {
                document.Info.Author = CoreFramework.LoggedUser.UserName;
                document.Info.Creator = Application.ProductName;
                document.Info.Title = "Mapa";

                Rectangle drawingArea = PageSettings.GetDrawingArea(Geo.Common.Drawing.GeoGraphicsUnit.Point);
                // Paper size in points; for a horizontal page the width and height are swapped so
                // the page is laid out wider than tall.
                Size papeSize = new Size((int)PageSettings.PaperSize.Width.Point, (int)PageSettings.PaperSize.Height.Point);
                if (PageSettings.PageOrientation == GeoPageOrientation.Horizontal)
                {
                    papeSize = new Size(papeSize.Height, papeSize.Width);
                }

                // Same fit as the printer path: either the width for the full drawing height or
                // the height for the full width, whichever fits. The area is then shrunk to that
                // size and keeps its top-left X and Y.
                int correctHeight = (drawingArea.Height * imageSize.Width) / (imageSize.Height);
                int correctWidth = (drawingArea.Width * imageSize.Height) / (imageSize.Width);

                int width, height;
                if (correctHeight <= drawingArea.Width)
                {
                    width = correctHeight;
                    height = drawingArea.Height;
                }
                else
                {
                    width = drawingArea.Width;
                    height = correctWidth;
                }
                drawingArea.Width = width;
                drawingArea.Height = height;

                PdfPage page = document.AddPage();
                page.Orientation = PageSettings.PageOrientation == GeoPageOrientation.Horizontal ?
                    PageOrientation.Landscape : PageOrientation.Portrait;
                page.Width = XUnit.FromPoint(papeSize.Width);
                page.Height = XUnit.FromPoint(papeSize.Height);

                // Adds a bold red bookmark that points at the page.
                document.Outlines.Add("Mapa", page, true, PdfOutlineStyle.Bold, XColors.Red);

                GdiPlusGeoCanvas printCanvas = new GdiPlusGeoCanvas();
                PrintCore(worldExtent, printCanvas, printImage, imageSize, true);
                XGraphics graphics = XGraphics.FromPdfPage(page);
                // The bitmap is turned into a PNG memory stream because the XImage is loaded from
                // a stream here.
                graphics.DrawImage(PdfSharp.Drawing.XImage.FromStream(new Obvetor.Geo.Common.GeoBitmap((Bitmap)printImage, false).ToMemoryStream(System.Drawing.Imaging.ImageFormat.Png)), new XRect(drawingArea.X, drawingArea.Y, drawingArea.Width, drawingArea.Height));
                document.Save(FilePath);
            }
            finally
            {
                // Runs even when rendering or saving throws, so the document and the bitmap are
                // both released.
                document.Close();
                printImage.Dispose();
            }
        }
    }
}
