using System.Xml.Linq;

namespace Obvetor.Geo.Common.Serialization
{
  /// <summary>
  /// Reads the object's state from an XML element.
  /// </summary>
  public interface IXmlReadable
  {
    /// <summary>
    /// Odczytuje obiekt z elementu Xml
    /// </summary>
    /// <param name="xmlElement">element Xml</param>
    void ReadXml(XElement xmlElement);
  }
}
