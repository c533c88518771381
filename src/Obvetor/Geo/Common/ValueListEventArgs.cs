/*
 * Event data carrying a list that handlers can change. Items returns the caller's list itself, not
 * a copy, so a handler's additions or removals reach the caller.
 */
using System;
using System.Collections.Generic;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// Represents class for collections on events.
    /// </summary>
    /// <typeparam name="TItem">Item type.</typeparam>
    public class ValueListEventArgs<TItem> : BaseValueListEventArgs<TItem>
    {
        public ValueListEventArgs(IList<TItem> items) : base(items)
        {
        }

        public ValueListEventArgs(IList<TItem> items, Object tag) : base(items, tag)
        {
        }

        public IList<TItem> Items
        {
            get
            {
                return this.ItemsCore;
            }
        }
    }
}
