/*
 * Prints or previews the map as one raster image. The inherited PrintCore first draws the map for
 * the requested extent into an in-memory bitmap. A PrintDocument, whose page handler scales that
 * bitmap into the page's drawing area, is then sent to the printer or shown in a modal preview
 * dialog. The bitmap is held in a field so the page handler can reach it, and it is disposed only
 * after printing or the preview has finished. The image size must be set through ImageSize or the
 * two-argument overloads before the one-argument Print or Preview is called.
 */
using System;
using Obvetor.Geo.Common.Printing;
using Obvetor.Geo.Gui;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;
using System.Drawing.Printing;
using System.Drawing;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public class ImagePrinterPrintingProvider : PrinterPrintingProvider
    {
        /// <summary>
        /// Pixel size of the rendered bitmap, and the aspect ratio the page handler keeps. Both
        /// dimensions must be non-zero, since the Bitmap constructor and the scaling divisions use
        /// them.
        /// </summary>
        private Size imageSize;
        /// <summary>
        /// Shared between Print or Preview and the PrintPage handler; it is only valid while the
        /// call that created it is still running.
        /// </summary>
        private Image printImage;

        public ImagePrinterPrintingProvider(IPageConfig pageSettings, IPrinterConfig printerSettings, 
            GeographyUnitEx geographyUnit)
            : base(pageSettings, printerSettings, geographyUnit) { }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; }
        }

        /// <summary>
        /// Stores the size first because the one-argument override reads it from the field.
        /// </summary>
        public void Print(RectangleShape worldExtent, Size imageSize) {
            this.imageSize = imageSize;
            Print(worldExtent);
        }

        public override void Print(RectangleShape worldExtent)
        {
            try
            {
                printImage = new Bitmap(imageSize.Width, imageSize.Height);
                var printCanvas = new GdiPlusGeoCanvas();
                PrintCore(worldExtent, printCanvas, printImage, imageSize, true);

                var printDocument = new PrintDocument()
                {
                    DocumentName = "Mapa"
                };
                printDocument.PrintPage += PrintDocument_PrintPage;
                printDocument.OriginAtMargins = false;
                // Any orientation other than Vertical gives a landscape page.
                printDocument.DefaultPageSettings.Landscape = PageSettings.PageOrientation == GeoPageOrientation.Vertical ? false : true;
                // The Display values of the configured paper are truncated to whole numbers by the
                // int casts.
                printDocument.DefaultPageSettings.PaperSize = new PaperSize(PageSettings.PaperSize.Name, (int)PageSettings.PaperSize.Width.Display, (int)PageSettings.PaperSize.Height.Display);
                // The printer chosen in the print setup; an empty name is the default printer.
                if (!String.IsNullOrEmpty(PrinterSettings.PrinterName))
                    printDocument.DefaultPageSettings.PrinterSettings.PrinterName = PrinterSettings.PrinterName;
                printDocument.DefaultPageSettings.PrinterSettings.Copies = PrinterSettings.CopiesCount;
                // Print runs synchronously and raises PrintPage, which reads printImage, so the
                // Dispose in the finally block must come after it.
                printDocument.Print();
            }
            finally
            {
                if (printImage != null)
                {
                    printImage.Dispose();
                }
            }
        }

        public void Preview(RectangleShape worldExtent, Size imageSize)
        {
            // Stores the size first because the one-argument override reads it from the field.
            this.imageSize = imageSize;
            Preview(worldExtent);
        }

        public override void Preview(RectangleShape worldExtent)
        {
            try
            {
                printImage = new Bitmap(imageSize.Width, imageSize.Height);

                var printCanvas = new GdiPlusGeoCanvas();
                PrintCore(worldExtent, printCanvas, printImage, imageSize, true);

                var printDocument = new PrintDocument();
                printDocument.DocumentName = "Mapa";
                printDocument.PrintPage += PrintDocument_PrintPage;
                printDocument.OriginAtMargins = false;
                printDocument.DefaultPageSettings.Landscape = PageSettings.PageOrientation == GeoPageOrientation.Vertical ? false : true;
                printDocument.DefaultPageSettings.PaperSize = new PaperSize(PageSettings.PaperSize.Name, (int)PageSettings.PaperSize.Width.Display, (int)PageSettings.PaperSize.Height.Display);
                // The printer chosen in the print setup; an empty name is the default printer.
                if (!String.IsNullOrEmpty(PrinterSettings.PrinterName))
                    printDocument.DefaultPageSettings.PrinterSettings.PrinterName = PrinterSettings.PrinterName;
                printDocument.DefaultPageSettings.PrinterSettings.Copies = PrinterSettings.CopiesCount;

                PrintPreviewDialog printPreview = new PrintPreviewDialog();
                printPreview.Document = printDocument;
                // ShowDialog is modal, so the preview draws its pages from printImage before the
                // finally block disposes it.
                printPreview.ShowDialog();
            }
            finally
            {
                if (printImage != null)
                {
                    printImage.Dispose();
                }
            }
        }

        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Rectangle drawingArea = PageSettings.GetDrawingArea(Geo.Common.Drawing.GeoGraphicsUnit.Display);

            // correctHeight is the width that fills the whole drawing height at the image's aspect
            // ratio, and correctWidth is the height that fills the whole width. For example, an
            // area of 800x1000 and an image of 400x300 give 1000*400/300 = 1333, which is too
            // wide, so the else branch draws 800 wide and 800*300/400 = 600 high. Integer division
            // truncates.
            int correctHeight = (drawingArea.Height * imageSize.Width) / (imageSize.Height);
            int correctWidth = (drawingArea.Width * imageSize.Height) / (imageSize.Width);

            int width, height;
            // Takes whichever fit stays inside the area; the image is anchored at the area's
            // top-left corner, not centred.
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
            e.Graphics.DrawImage(printImage, drawingArea.Left, drawingArea.Top, width, height);
        }
    }
}
