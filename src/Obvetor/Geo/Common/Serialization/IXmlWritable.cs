using System.Xml.Linq;

namespace Obvetor.Geo.Common.Serialization
{
  /// <summary>
  /// Writes the object's state into a given XML element.
  /// </summary>
  public interface IXmlWritable
  {
    /// <summary>
    /// Zapisuje obiekt do elementu Xml
    /// </summary>
    /// <param name="xmlElement">element Xml</param>
    void WriteXml(XElement xmlElement);
  }
}
