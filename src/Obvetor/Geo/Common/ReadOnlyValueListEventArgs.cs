/*
 * Event data with a list of items that handlers can read but cannot change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Obvetor.Geo.Common
{
    public class ReadOnlyValueListEventArgs<TItem> : BaseValueListEventArgs<TItem>
    {
        #region Constructors

        /// <summary>
        /// The items are copied with ToList, so later changes to the caller's sequence are not
        /// seen. Null stays null.
        /// </summary>
        public ReadOnlyValueListEventArgs(IEnumerable<TItem> items) : base(items != null ? items.ToList() : null)
        {
        }

        public ReadOnlyValueListEventArgs(IEnumerable<TItem> items, Object tag) : base(items != null ? items.ToList() : null, tag)
        {
        }

        #endregion

        public ReadOnlyCollection<TItem> Items
        {
            get
            {
                // Each read builds a new read-only wrapper over the copy, or returns null when no
                // items were given.
                return this.ItemsCore != null ? new ReadOnlyCollection<TItem>(this.ItemsCore) : null;
            }
        }
    }
}
