/*
 * Holds which printer to use, how many copies to print and whether to print as an image. It copies
 * itself and writes these three values to XML elements that ReadXml reads back by the same names.
 */
using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.Geo.Common.Printing
{
  /// <summary>
  /// Printer settings. A new one prints one copy on the default printer (empty name), not as an
  /// image.
  /// </summary>
  public class PrinterConfig : IPrinterConfig
  {
    public PrinterConfig()
    {
      PrinterName = String.Empty;
      CopiesCount = 1;
    }

    public string PrinterName { get; set; }
    public short CopiesCount { get; set; }
    public bool PrintAsImage { get; set; }

    public IPrinterConfig CloneDeep()
    {
      // A shallow copy covers every member here: one string and two values.
      return (IPrinterConfig)MemberwiseClone();
    }

    public void WriteXml(XElement xmlElement)
    {
      xmlElement.Add(new XElement("printerName", PrinterName));
      // The short is widened to int on writing, and ReadXml casts it back to short.
      xmlElement.Add(new XElement("copiesCount", ConvertHelper.ToString((int)CopiesCount)));
      xmlElement.Add(new XElement("printAsImage", ConvertHelper.ToString(PrintAsImage, true)));
    }

    public void ReadXml(XElement xmlElement)
    {
      PrinterName = xmlElement.Element("printerName").Value;
      CopiesCount = (short)ConvertHelper.ToInteger(xmlElement.Element("copiesCount").Value);
      PrintAsImage = ConvertHelper.ToBool(xmlElement.Element("printAsImage").Value);
    }
  }
}
