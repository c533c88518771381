/*
 * Holds the page settings of a print job, derives the printable rectangle from paper, margins and
 * orientation, and stores the settings in XML. Lengths stay as millimetre-based GeoPageLength
 * values and become the requested unit only inside GetDrawingArea. WriteXml and ReadXml use the
 * same element names, so one reads back what the other wrote.
 */
using System;
using System.Drawing;
using System.Xml.Linq;
using Obvetor.Geo.Common.Drawing;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.Geo.Common.Printing
{
  /// <summary>
  /// Page settings: paper, margins, orientation and colour. A new one is A4, portrait, with normal
  /// margins on white.
  /// </summary>
  public class PageConfig : IPageConfig
  {
    public PageConfig()
    {
      // 827 by 1169 hundredths of an inch come to about 210.06 by 296.93 mm.
      PaperSize = GeoPageSize.FromDisplay("A4", 827, 1169);
      // A new instance rather than GeoMargins.Normal, so setting this config's sides leaves the
      // shared preset untouched.
      Margins = new GeoMargins(25.4, 25.4, 25.4, 25.4);
      PageOrientation = GeoPageOrientation.Vertical;
      PageColor = Color.White;
    }

    public GeoPageSize PaperSize { get; set; }
    public GeoMargins Margins { get; set; }
    public GeoPageOrientation PageOrientation { get; set; }
    public Color PageColor { get; set; }

    /// <summary>
    /// The page inside the margins, in the given unit; a horizontal page has its paper width and
    /// height swapped.
    /// </summary>
    public Rectangle GetDrawingArea(GeoGraphicsUnit unit)
    {
      bool horizontal = PageOrientation == GeoPageOrientation.Horizontal;
      // For A4 portrait in millimetres: width 210.06, minus the 25.4 left and 25.4 right margins,
      // gives 159.26, rounded to 159.
      double width = (horizontal ? PaperSize.Height : PaperSize.Width).ToUnit(unit);
      double height = (horizontal ? PaperSize.Width : PaperSize.Height).ToUnit(unit);
      double left = Margins.Left.ToUnit(unit);
      double top = Margins.Top.ToUnit(unit);
      return new Rectangle((int)Math.Round(left), (int)Math.Round(top),
        (int)Math.Round(width - left - Margins.Right.ToUnit(unit)),
        (int)Math.Round(height - top - Margins.Bottom.ToUnit(unit)));
    }

    public IPageConfig CloneDeep()
    {
      // PaperSize stays shared, since its fields are read-only; the margins get a fresh copy
      // because their sides are settable.
      var result = (PageConfig)MemberwiseClone();
      result.Margins = new GeoMargins(Margins.Top.Millimeter, Margins.Bottom.Millimeter, Margins.Left.Millimeter, Margins.Right.Millimeter);
      return result;
    }

    /// <summary>
    /// Lengths are written in millimetres.
    /// </summary>
    public void WriteXml(XElement xmlElement)
    {
      xmlElement.Add(new XElement("paperName", PaperSize.Name));
      xmlElement.Add(new XElement("paperWidth", ConvertHelper.ToString(PaperSize.Width.Millimeter)));
      xmlElement.Add(new XElement("paperHeight", ConvertHelper.ToString(PaperSize.Height.Millimeter)));
      xmlElement.Add(new XElement("marginTop", ConvertHelper.ToString(Margins.Top.Millimeter)));
      xmlElement.Add(new XElement("marginBottom", ConvertHelper.ToString(Margins.Bottom.Millimeter)));
      xmlElement.Add(new XElement("marginLeft", ConvertHelper.ToString(Margins.Left.Millimeter)));
      xmlElement.Add(new XElement("marginRight", ConvertHelper.ToString(Margins.Right.Millimeter)));
      xmlElement.Add(new XElement("pageOrientation", ConvertHelper.ToString(PageOrientation)));
      xmlElement.Add(new XElement("pageColor", ConvertHelper.ToString(PageColor.ToArgb())));
    }

    public void ReadXml(XElement xmlElement)
    {
      // Every element must be present, since Element returns null for a missing one and reading
      // Value then throws; the paper size is read in millimetres, not display units.
      PaperSize = new GeoPageSize(xmlElement.Element("paperName").Value,
        GeoPageLength.FromMillimeter(ConvertHelper.ToDouble(xmlElement.Element("paperWidth").Value)),
        GeoPageLength.FromMillimeter(ConvertHelper.ToDouble(xmlElement.Element("paperHeight").Value)));
      Margins = new GeoMargins(ConvertHelper.ToDouble(xmlElement.Element("marginTop").Value),
        ConvertHelper.ToDouble(xmlElement.Element("marginBottom").Value),
        ConvertHelper.ToDouble(xmlElement.Element("marginLeft").Value),
        ConvertHelper.ToDouble(xmlElement.Element("marginRight").Value));
      PageOrientation = ConvertHelper.ToEnum<GeoPageOrientation>(xmlElement.Element("pageOrientation").Value);
      // The colour makes the round trip through its 32-bit ARGB value.
      PageColor = Color.FromArgb(ConvertHelper.ToInteger(xmlElement.Element("pageColor").Value));
    }
  }
}
