/*
 * Adds a target file path to the printing provider, storing it in a field and then handing the
 * extent to the inherited Print overload that takes no path.
 */
using ThinkGeoCore = ThinkGeo.MapSuite.Core;
using ThinkGeoDesktop = ThinkGeo.MapSuite.DesktopEdition;
using Obvetor.Geo.Mlp;
using Obvetor.Geo.Common.Printing;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public abstract class FilePrintingProvider : PrintingProvider
    {
        private string filePath;

        public FilePrintingProvider(IPageConfig pageSettings, IPrinterConfig printerSettings, GeographyUnitEx geographyUnit)
            : base(pageSettings, printerSettings, geographyUnit)
        {

        }
        
        public void Print(RectangleShape worldExtent, string filePath)
        {
            // The path is assigned before the inner call, so FilePath already holds it while
            // Print(worldExtent) runs, and it stays set afterwards.
            this.filePath = filePath;
            this.Print(worldExtent);
        }

        public string FilePath { get { return filePath; } set { filePath = value; } }
    }
}
