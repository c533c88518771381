/*
 * Holds printer name, copy count and print-as-image flag, with XML serialization and deep copies.
 */
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Common.Printing
{
  public interface IPrinterConfig : IXmlSerializable, ICloneableDeep<IPrinterConfig>
  {
    string PrinterName { get; set; }

    short CopiesCount { get; set; }

    bool PrintAsImage { get; set; }
  }
}
