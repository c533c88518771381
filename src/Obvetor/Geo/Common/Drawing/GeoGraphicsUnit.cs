/*
 * Lists drawing units, numbered from one, so zero names no member.
 */
namespace Obvetor.Geo.Common.Drawing
{
  public enum GeoGraphicsUnit
  {
    Display = 1,
    Point = 2,
    Document = 3,
    Inch = 4,
    Millimeter = 5,
  }
}
