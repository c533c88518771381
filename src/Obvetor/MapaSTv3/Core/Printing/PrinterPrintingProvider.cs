/*
 * Prints the map straight to a printer with no intermediate image. A PrintDocument is set up from
 * the page and printer settings: orientation, paper, printer name and copies. A
 * PrinterGeoCanvasEx, whose drawing area is the page's drawing area in Display units, is then
 * passed with that document to the inherited PrintCore.
 */
using System;
using Obvetor.Geo.Common.Printing;
using ThinkGeo.MapSuite.Core;
using System.Drawing.Printing;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public class PrinterPrintingProvider : PrintingProvider
    {
        public PrinterPrintingProvider(IPageConfig pageSettings, IPrinterConfig printerSettings, GeographyUnitEx geographyUnit)
            : base(pageSettings, printerSettings, geographyUnit) { }

        public override void Print(RectangleShape worldExtent)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.DocumentName = "Mapa";
            printDocument.OriginAtMargins = false;
            printDocument.DefaultPageSettings.Landscape = PageSettings.PageOrientation == GeoPageOrientation.Vertical ? false : true;
            printDocument.DefaultPageSettings.PaperSize = new PaperSize(PageSettings.PaperSize.Name, (int)PageSettings.PaperSize.Width.Display, (int)PageSettings.PaperSize.Height.Display);
            // The printer chosen in the print setup; an empty name is the default printer.
            if (!String.IsNullOrEmpty(PrinterSettings.PrinterName))
                printDocument.DefaultPageSettings.PrinterSettings.PrinterName = PrinterSettings.PrinterName;
            printDocument.DefaultPageSettings.PrinterSettings.Copies = PrinterSettings.CopiesCount;

            PrinterGeoCanvasEx printerCanvas = new PrinterGeoCanvasEx();
            // The size handed to PrintCore is this drawing area's size, so the output is sized by
            // the page layout rather than by a separate image size as in the image and PDF
            // providers.
            printerCanvas.DrawingArea = PageSettings.GetDrawingArea(Geo.Common.Drawing.GeoGraphicsUnit.Display);

            PrintCore(worldExtent, printerCanvas, printDocument, printerCanvas.DrawingArea.Size, false);
        }
    }
}
