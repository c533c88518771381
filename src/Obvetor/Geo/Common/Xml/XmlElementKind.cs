/*
 * Tells XML nodes from attributes; Node is zero, the default.
 */
namespace Obvetor.Geo.Common.Xml
{
  public enum XmlElementKind
  {
    Node,
    Attribute
  }
}
