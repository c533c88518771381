/*
 * Keeps items in a private list and routes every change through one path: Changing raises
 * ListChanging and drops the items that handlers cancelled, the private list is updated with what
 * is left, and Changed raises ListChanged. When nothing is left, the list is not changed and
 * ListChanged is not raised. Subclasses can veto items by overriding OnListChanging. Reads pass
 * straight to the private list without events. The non-generic IList members call the generic
 * ones, so they raise the same events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.Geo.Common.Collections
{
  /// <summary>
  /// A list that raises ListChanging before and ListChanged after each change. Items that a
  /// ListChanging handler puts in CancelledItems are left out of the change; ListChanged then
  /// carries only the items that were changed, and is not raised when none were.
  /// </summary>
  public class GeoList<ItemType> : IList<ItemType>, IList
  {
    /// <summary>
    /// Change this list only through the members below, or the change will raise no events.
    /// </summary>
    private readonly List<ItemType> items = new List<ItemType>();

    public GeoList()
    {
    }

    public GeoList(IEnumerable<ItemType> collection)
    {
      this.items.AddRange(collection);
    }

    public event GeoListChangingEventHandler<ItemType> ListChanging;
    public event GeoListChangedEventHandler<ItemType> ListChanged;

    public int Count
    {
      get { return items.Count; }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    /// <summary>
    /// Setting an item raises Replace with the new item.
    /// </summary>
    public ItemType this[int index]
    {
      get { return items[index]; }
      set
      {
        // The index is checked before any event, so handlers never receive an out-of-range
        // Replace.
        if (index < 0 || index >= items.Count)
        {
          throw new ArgumentOutOfRangeException("index");
        }
        // The result is either the new value or empty; empty means a handler vetoed it and the old
        // item stays.
        List<ItemType> accepted = Changing(GeoListAction.Replace, new[] { value }, index);
        if (accepted.Count == 0)
        {
          return;
        }
        items[index] = value;
        Changed(GeoListAction.Replace, accepted, index);
      }
    }

    public void Add(ItemType item)
    {
      AddRange(new[] { item });
    }

    public void AddRange(IEnumerable<ItemType> collection)
    {
      // The list's count before the add, which is the index of the first added item. For example,
      // with 3 items, adding [a, b, c] while a handler cancels b appends a and c, and ListChanged
      // carries [a, c] with index 3.
      int index = items.Count;
      List<ItemType> accepted = Changing(GeoListAction.Add, collection, index);
      if (accepted.Count == 0)
      {
        return;
      }
      items.AddRange(accepted);
      Changed(GeoListAction.Add, accepted, index);
    }

    public void Insert(int index, ItemType item)
    {
      // An index equal to Count is allowed and appends the item.
      if (index < 0 || index > items.Count)
      {
        throw new ArgumentOutOfRangeException("index");
      }
      List<ItemType> accepted = Changing(GeoListAction.Insert, new[] { item }, index);
      if (accepted.Count == 0)
      {
        return;
      }
      items.Insert(index, item);
      Changed(GeoListAction.Insert, accepted, index);
    }

    public bool Remove(ItemType item)
    {
      // Only the first equal item is removed.
      int index = items.IndexOf(item);
      if (index < 0)
      {
        return false;
      }
      return RemoveItems(new[] { item }, index) > 0;
    }

    public void RemoveAt(int index)
    {
      // A bad index throws from items[index] before any event is raised.
      RemoveItems(new[] { items[index] }, index);
    }

    /// <summary>
    /// Removes the given items that the list holds, with one pair of events.
    /// </summary>
    public int RemoveAll(IEnumerable<ItemType> collection)
    {
      // Only items the list holds are passed on, so handlers never see items that cannot be
      // removed. If none are held, the method returns 0 and raises no events.
      var toRemove = collection.Where(item => items.Contains(item)).ToList();
      // Passes -1 because the items can lie at scattered positions.
      return toRemove.Count == 0 ? 0 : RemoveItems(toRemove, -1);
    }

    public int RemoveAll(Predicate<ItemType> match)
    {
      // FindAll takes a snapshot, so the predicate is not evaluated while items are being removed.
      return RemoveAll(items.FindAll(match));
    }

    /// <summary>
    /// Raises Clear with all items; cancelled items stay in the list.
    /// </summary>
    public void Clear()
    {
      // The event args copy the items, and Changing returns a new list, so the loop below does not
      // enumerate the list it changes.
      List<ItemType> accepted = Changing(GeoListAction.Clear, items, -1);
      if (accepted.Count == 0)
      {
        return;
      }
      // Items are removed by value, so cancelled items keep their places and their order.
      foreach (ItemType item in accepted)
      {
        items.Remove(item);
      }
      Changed(GeoListAction.Clear, accepted, -1);
    }

    public bool Contains(ItemType item)
    {
      return items.Contains(item);
    }

    public int IndexOf(ItemType item)
    {
      return items.IndexOf(item);
    }

    public void CopyTo(ItemType[] array, int arrayIndex)
    {
      items.CopyTo(array, arrayIndex);
    }

    public void ForEach(Action<ItemType> action)
    {
      items.ForEach(action);
    }

    public IEnumerator<ItemType> GetEnumerator()
    {
      return items.GetEnumerator();
    }

    protected virtual void OnListChanging(GeoListChangingEventArgs<ItemType> args)
    {
      if (ListChanging != null)
      {
        ListChanging(this, args);
      }
    }

    protected virtual void OnListChanged(GeoListChangedEventArgs<ItemType> args)
    {
      if (ListChanged != null)
      {
        ListChanged(this, args);
      }
    }

    private int RemoveItems(IEnumerable<ItemType> toRemove, int index)
    {
      List<ItemType> accepted = Changing(GeoListAction.Remove, toRemove, index);
      if (accepted.Count == 0)
      {
        return 0;
      }
      // A single item with a known index is removed by position; RemoveAll passes -1 and takes the
      // by-value branch.
      if (index >= 0 && accepted.Count == 1)
      {
        items.RemoveAt(index);
      }
      else
      {
        foreach (ItemType item in accepted)
        {
          items.Remove(item);
        }
      }
      Changed(GeoListAction.Remove, accepted, index);
      // Remove turns this count into its bool result.
      return accepted.Count;
    }

    /// <summary>
    /// Raises ListChanging and returns the items that no handler cancelled.
    /// </summary>
    private List<ItemType> Changing(GeoListAction action, IEnumerable<ItemType> changed, int index)
    {
      var args = new GeoListChangingEventArgs<ItemType>(action, changed, index);
      OnListChanging(args);
      // Items equal to any cancelled item, by default equality, are dropped.
      return args.Items.Where(item => !args.CancelledItems.Contains(item)).ToList();
    }

    private void Changed(GeoListAction action, IEnumerable<ItemType> changed, int index)
    {
      OnListChanged(new GeoListChangedEventArgs<ItemType>(action, changed, index));
    }

    #region IList, ICollection, IEnumerable

    IEnumerator IEnumerable.GetEnumerator()
    {
      return items.GetEnumerator();
    }

    object IList.this[int index]
    {
      get { return this[index]; }
      // A value of the wrong type throws InvalidCastException; otherwise the generic setter runs,
      // with its events.
      set { this[index] = (ItemType)value; }
    }

    bool IList.IsFixedSize
    {
      get { return false; }
    }

    bool ICollection.IsSynchronized
    {
      get { return false; }
    }

    object ICollection.SyncRoot
    {
      get { return ((ICollection)items).SyncRoot; }
    }

    int IList.Add(object value)
    {
      Add((ItemType)value);
      return items.Count - 1;
    }

    bool IList.Contains(object value)
    {
      // The type test also makes null and foreign objects give false instead of a cast exception.
      return value is ItemType && Contains((ItemType)value);
    }

    int IList.IndexOf(object value)
    {
      return value is ItemType ? IndexOf((ItemType)value) : -1;
    }

    void IList.Insert(int index, object value)
    {
      Insert(index, (ItemType)value);
    }

    void IList.Remove(object value)
    {
      // Values of other types are ignored.
      if (value is ItemType)
      {
        Remove((ItemType)value);
      }
    }

    /// <summary>
    /// Copies directly from the private list and raises no events.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
      ((ICollection)items).CopyTo(array, index);
    }

    #endregion
  }
}
