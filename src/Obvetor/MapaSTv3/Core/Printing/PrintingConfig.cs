/*
 * Holds printing settings made of a printer configuration and a page configuration. Both parts are
 * created up front and can be replaced through setters. A deep clone swaps both parts for their
 * own deep copies, so the clone shares neither object. XML keeps each part under a named child
 * element. On reading, whatever Element returns, including null when the child is absent, is
 * passed to that part's ReadXml.
 */
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Printing;
using Obvetor.MapaSTv3.Core.Configuration;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.Printing
{
  public class PrintingConfig : Config, IPrintingConfig
  {
    private IPrinterConfig printerConfig = new PrinterConfig();
    private IPageConfig pageConfig = new PageConfig();

    public override bool IsEmpty
    {
      // Reports non-empty regardless of what the parts contain.
      get { return false; }
    }

    public IPrinterConfig PrinterConfig
    {
      get { return printerConfig; }
      set { printerConfig = value; }
    }

    public IPageConfig PageConfig
    {
      get { return pageConfig; }
      set { pageConfig = value; }
    }

    //-------------------------------------------------------------------------------

    public override IConfig CloneDeep()
    {
      PrintingConfig c = base.CloneDeep() as PrintingConfig;
      // Replaces the references carried by the base clone, so changing the copy's parts leaves
      // this instance untouched.
      c.printerConfig = printerConfig.CloneDeep();
      c.pageConfig = pageConfig.CloneDeep();
      return c;
    }

    //-------------------------------------------------------------------------------

    public override void WriteXml(System.Xml.Linq.XElement xmlElement)
    {
      base.WriteXml(xmlElement);

      XElement printerConfigXElement = new XElement("printerConfig");
      printerConfig.WriteXml(printerConfigXElement);
      xmlElement.Add(printerConfigXElement);

      XElement pageConfigXElement = new XElement("pageConfig");
      pageConfig.WriteXml(pageConfigXElement);
      xmlElement.Add(pageConfigXElement);
    }

    //-------------------------------------------------------------------------------

    public override void ReadXml(System.Xml.Linq.XElement xmlElement)
    {
      base.ReadXml(xmlElement);

      XElement printerConfigXElement = xmlElement.Element("printerConfig");
      printerConfig.ReadXml(printerConfigXElement);

      XElement pageConfigXElement = xmlElement.Element("pageConfig");
      pageConfig.ReadXml(pageConfigXElement);
    }
  }
}
