/*
 * Two serialization levels; Simple is zero and so the default.
 */
namespace Obvetor.Geo.Common.Serialization
{
  public enum SerializationMode
  {
    Simple = 0,
    Full = 1
  }
}
