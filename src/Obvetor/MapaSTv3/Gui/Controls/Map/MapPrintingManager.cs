/*
 * Turns the map viewer's current view into printed pages, a print preview, an image file or a PDF
 * file. Each public operation reads the page and printer settings from the user configuration and
 * builds a fresh printing provider with them and the viewer's map unit. It fills the provider with
 * the layers from GetPrintingSources and hands it the viewer's current extent. Failures are logged
 * and reported with a warning box rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Printing;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    public class MapPrintingManager {

        /// <summary>
        /// The viewer whose layers, extent, size and map unit are read on every call; after it is
        /// replaced through MapViewer, later calls use the new one.
        /// </summary>
        private WinformsMapEx mapViewer;

        public MapPrintingManager(WinformsMapEx mapViewer) {
            this.mapViewer = mapViewer;
        }

        public WinformsMapEx MapViewer {
            get { return mapViewer; }
            set { mapViewer = value; }
        }

        /// <summary>
        /// Collects layers from three places in a fixed order: the visible layers of the overlays
        /// manager, then the internal overlay's layers, then the adornment overlay's layers. Only
        /// layers that implement IPrintable and report IsPrintable are kept, and an empty list
        /// comes back when none qualify.
        /// </summary>
        public IEnumerable<IPrintable> GetPrintingSources() {
            List<IPrintable> sources = new List<IPrintable>();

            sources.AddRange(mapViewer.OverlaysManager.GetVisibleLayers().OfType<IPrintable>().Where(item => item.IsPrintable));
            sources.AddRange(mapViewer.OverlaysManager.InternalOverlay.Layers.OfType<IPrintable>().Where(item => item.IsPrintable));
            sources.AddRange(mapViewer.AdornmentOverlay.Layers.OfType<IPrintable>().Where(item => item.IsPrintable));

            return sources;
        }

        public void Print() {

            try {
                // The PrintAsImage setting picks the path: the image-based provider also receives
                // the viewer's pixel size, while the printer provider works from the extent alone.
                if (CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig.PrintAsImage) {
                    ImagePrinterPrintingProvider printingProvider = new ImagePrinterPrintingProvider(CoreFramework.UserConfig.PrintingEntry.Config.PageConfig, CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig, mapViewer.MapUnit);
                    printingProvider.PrintingSources.AddRange(GetPrintingSources());
                    printingProvider.Print(mapViewer.CurrentExtent, mapViewer.Size);
                } else {
                    PrinterPrintingProvider printingProvider = new PrinterPrintingProvider(CoreFramework.UserConfig.PrintingEntry.Config.PageConfig, CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig, mapViewer.MapUnit);
                    printingProvider.PrintingSources.AddRange(GetPrintingSources());
                    printingProvider.Print(mapViewer.CurrentExtent);
                }
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowWarning("Drukowanie zakończyło się niepowodzeniem.");
            }
        }

        /// <summary>
        /// Preview always goes through the image-based provider, whatever PrintAsImage says, and so
        /// always uses the extent together with the viewer's pixel size.
        /// </summary>
        public void Preview() {

            try {
                ImagePrinterPrintingProvider printingProvider = new ImagePrinterPrintingProvider(CoreFramework.UserConfig.PrintingEntry.Config.PageConfig, CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig, mapViewer.MapUnit);
                printingProvider.PrintingSources.AddRange(GetPrintingSources());
                printingProvider.Preview(mapViewer.CurrentExtent, mapViewer.Size);
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowWarning("Drukowanie zakończyło się niepowodzeniem.");
            }
        }

        /// <summary>
        /// Writes the current view to filePath in the given format at the viewer's current pixel
        /// size; path, size and format are all assigned before Print is called.
        /// </summary>
        public void ExportToImage(string filePath, ImageFormat imageFormat) {

            try {
                ImageFilePrintingProvider printingProvider = new ImageFilePrintingProvider(CoreFramework.UserConfig.PrintingEntry.Config.PageConfig, CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig, mapViewer.MapUnit);
                printingProvider.PrintingSources.AddRange(GetPrintingSources());
                printingProvider.FilePath = filePath;
                printingProvider.ImageSize = mapViewer.Size;
                printingProvider.ImageFormat = imageFormat;
                printingProvider.Print(mapViewer.CurrentExtent);
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowWarning("Eksport zakończył się niepowodzeniem.");
            }
        }

        /// <summary>
        /// Follows the same flow as ExportToImage but uses the PDF provider, so no image format is
        /// set and the viewer size goes in as ImageSize.
        /// </summary>
        public void ExportToPdf(string filePath) {

            try {
                PdfFilePrintingProvider printingProvider = new PdfFilePrintingProvider(CoreFramework.UserConfig.PrintingEntry.Config.PageConfig, CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig, mapViewer.MapUnit);
                printingProvider.PrintingSources.AddRange(GetPrintingSources());
                printingProvider.FilePath = filePath;
                printingProvider.ImageSize = mapViewer.Size;
                printingProvider.Print(mapViewer.CurrentExtent);
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowWarning("Eksport zakończył się niepowodzeniem.");
            }
        }
    }
}
