/*
 * Event data with a read-only item and a Cancel flag that starts false and that handlers can set.
 */
using System;

namespace Obvetor.Geo.Common
{
    public class CancelEventArgs<ItemType> : ReadOnlyValueEventArgs<ItemType>
    {
        public CancelEventArgs(ItemType item) : base(item)
        {
        }

        public Boolean Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }
        #region Privates
        private Boolean cancel;
        #endregion
    }
}
