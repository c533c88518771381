namespace Obvetor.Geo.Common.Serialization
{
  /// <summary>
  /// An object that writes its state into an XML element and reads it back.
  /// </summary>
  public interface IXmlSerializable : IXmlWritable, IXmlReadable
  {
  }
}
