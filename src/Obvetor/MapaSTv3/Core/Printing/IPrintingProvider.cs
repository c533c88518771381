/*
 * Prints or previews a world extent using the page settings, the printer settings and the
 * IPrintable sources. The source list is get-only, so callers change its contents rather than
 * replace it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obvetor.Geo.Common.Printing;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public interface IPrintingProvider
    {
        IPageConfig PageSettings { get; set; }
        IPrinterConfig PrinterSettings { get; set; }
        
        List<IPrintable> PrintingSources { get; }

        void Print(RectangleShape worldExtent);
        void Preview(RectangleShape worldExtent);
    }
}
