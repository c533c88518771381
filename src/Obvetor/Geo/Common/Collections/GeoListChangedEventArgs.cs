using System;
using System.Collections.Generic;

namespace Obvetor.Geo.Common.Collections
{
  /// <summary>
  /// Passed after a list change: what was done, to which items, and at which index (-1 where no
  /// single index applies).
  /// </summary>
  public class GeoListChangedEventArgs<ItemType> : EventArgs
  {
    private readonly GeoListAction action;
    private readonly List<ItemType> items;
    private readonly Int32 index;

    public GeoListChangedEventArgs(GeoListAction action, IEnumerable<ItemType> items, Int32 index)
    {
      this.action = action;
      this.items = new List<ItemType>(items);
      this.index = index;
    }

    public GeoListAction Action
    {
      get { return action; }
    }

    public List<ItemType> Items
    {
      get { return items; }
    }

    public Int32 Index
    {
      get { return index; }
    }
  }
}
