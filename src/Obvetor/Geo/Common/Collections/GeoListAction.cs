/*
 * Names five kinds of list change, from adding items to clearing.
 */
namespace Obvetor.Geo.Common.Collections
{
  public enum GeoListAction
  {
    Add,
    Insert,
    Replace,
    Remove,
    Clear
  }
}
