using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.Geo.Common.Collections
{
  /// <summary>
  /// A list of built-in (predefined) items followed by the user's own.
  /// </summary>
  public class PredefinedGeoList<ItemType> : GeoList<ItemType>, ICloneableDeep<PredefinedGeoList<ItemType>>
  {
    private readonly List<ItemType> predefinedItems = new List<ItemType>();

    public IEnumerable<ItemType> PredefinedItems
    {
      get { return predefinedItems; }
    }

    public IEnumerable<ItemType> UserItems
    {
      get { return this.Where(item => !predefinedItems.Contains(item)); }
    }

    /// <summary>
    /// The last item whose text is the given name.
    /// </summary>
    public virtual ItemType GetByName(string name)
    {
      return this.Where(item => item != null && item.ToString() == name).LastOrDefault();
    }

    public virtual PredefinedGeoList<ItemType> CloneDeep()
    {
      var result = new PredefinedGeoList<ItemType>();
      result.AddPredefinedItems(PredefinedItems);
      result.AddRange(UserItems);
      return result;
    }

    public void AddPredefinedItems(IEnumerable<ItemType> items)
    {
      var list = items.ToList();
      predefinedItems.AddRange(list);
      AddRange(list);
    }

    /// <summary>
    /// Clear keeps the predefined items: only the user's own leave the list.
    /// </summary>
    protected override void OnListChanging(GeoListChangingEventArgs<ItemType> args)
    {
      if (args.Action == GeoListAction.Clear)
      {
        args.CancelledItems.AddRange(args.Items.Where(item => predefinedItems.Contains(item)));
      }
      base.OnListChanging(args);
    }
  }
}
