using System.Xml.Linq;
using System.Xml;

namespace Obvetor.Geo.Common.Serialization
{
  /// <summary>
  /// Combines the read and write contracts with a write that takes a serialization mode.
  /// </summary>
  public interface IAdvancedXmlSerializable : IXmlSerializable, IXmlWritable, IXmlReadable
  {
    /// <summary>
    /// Zapis do Xml z uwzględnieniem poziomu serializacji
    /// </summary>
    /// <param name="xmlElement">element Xml</param>
    /// <param name="mode">tryb serializacji</param>
    void WriteXml(XElement xmlElement, SerializationMode mode);
  }
}
