/*
 * Describes a page's paper size, margins, orientation and colour, supports XML serialization and
 * deep copies, and returns its drawing area in a chosen unit.
 */
using System.Drawing;
using Obvetor.Geo.Common.Drawing;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Common.Printing
{
  public interface IPageConfig : IXmlSerializable, ICloneableDeep<IPageConfig>
  {
    GeoPageSize PaperSize { get; set; }
    GeoMargins Margins { get; set; }

    GeoPageOrientation PageOrientation { get; set; }

    Color PageColor { get; set; }

    Rectangle GetDrawingArea(GeoGraphicsUnit unit);
  }
}
