/*
 * Event data holding one value set at construction. Handlers can only read it, while derived
 * classes can replace it through the protected setter, as ValueEventArgs does.
 */
using System;

namespace Obvetor.Geo.Common
{
    public class ReadOnlyValueEventArgs<TValue> : EventArgs
    {
        #region Constructors

        public ReadOnlyValueEventArgs(TValue value)
        {
            this.value = value;
        }

        #endregion

        public TValue Value
        {
            get
            {
                return this.value;
            }
            protected set
            {
                this.value = value;
            }
        }

        #region Privates
        private TValue value;
        #endregion
    }
}
