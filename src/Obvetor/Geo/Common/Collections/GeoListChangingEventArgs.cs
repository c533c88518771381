using System.Collections.Generic;

namespace Obvetor.Geo.Common.Collections
{
  /// <summary>
  /// Passed before a list change. Items a handler puts in CancelledItems are left out of the
  /// change.
  /// </summary>
  public class GeoListChangingEventArgs<ItemType> : GeoListChangedEventArgs<ItemType>
  {
    private readonly List<ItemType> cancelledItems = new List<ItemType>();

    public GeoListChangingEventArgs(GeoListAction action, IEnumerable<ItemType> items, int index)
      : base(action, items, index)
    {
    }

    public List<ItemType> CancelledItems
    {
      get { return cancelledItems; }
    }
  }
}
