/*
 * Shared base for event data that carries a list of items and an optional tag object. It stores
 * the list reference as given and leaves each derived class to decide how handlers see that list.
 */
using System;
using System.Collections.Generic;

namespace Obvetor.Geo.Common
{
    public abstract class BaseValueListEventArgs<TItem> : EventArgs
    {
        #region Constructors

        public BaseValueListEventArgs(IList<TItem> items)
        {
            this.items = items;
        }

        public BaseValueListEventArgs(IList<TItem> items, Object tag)
        {
            this.items = items;
            this.tag = tag;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the stored list itself. ValueListEventArgs exposes it directly, while
        /// ReadOnlyValueListEventArgs wraps it read-only.
        /// </summary>
        protected IList<TItem> ItemsCore
        {
            get
            {
                return this.items;
            }
        }

        /// <summary>
        /// Gets value indicating event tag.
        /// </summary>
        public Object Tag
        {
            get
            {
                return this.tag;
            }
        }

        #endregion

        #region Privates
        private Object tag;
        private IList<TItem> items;
        #endregion
    }
}
