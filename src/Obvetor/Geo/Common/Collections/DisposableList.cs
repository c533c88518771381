using System;
using System.Collections.Generic;

namespace Obvetor.Geo.Common.Collections
{
  /// <summary>
  /// A list that owns its items: disposing the list disposes every item in it.
  /// </summary>
  public class DisposableList<ItemType> : List<ItemType>, IDisposable
    where ItemType : IDisposable
  {
    public DisposableList()
    {
    }

    public DisposableList(IEnumerable<ItemType> collection)
      : base(collection)
    {
    }

    public void Dispose()
    {
      foreach (ItemType item in this)
      {
        if (item != null)
        {
          item.Dispose();
        }
      }
      Clear();
    }
  }
}
