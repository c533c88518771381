/*
 * Printing configuration that pairs printer and page settings. It can be deep-cloned as IConfig
 * and written to XML.
 */
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Printing;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public interface IPrintingConfig : IConfig, ICloneableDeep<IConfig>, IXmlSerializable
    {
        IPrinterConfig PrinterConfig { get; set; }
        IPageConfig PageConfig { get; set; }
    }
}
