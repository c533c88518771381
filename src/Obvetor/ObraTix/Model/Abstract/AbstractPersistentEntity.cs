using System;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.Model.Abstract
{
    /// <summary>
    /// CompareTo orders by ToString text, not by Id. Passing a null obj throws.
    /// </summary>
    public abstract class AbstractPersistentEntity : IComparable, IReadOnlyCloneable
    {
        #region Pola

        /// <summary>
        /// Id jednostki organizacyjnej
        /// </summary>
        private int? owner;

        /// <summary>
        /// Wersja obiektu
        /// </summary>
        private long? version;

        /// <summary>
        /// Id transferu aktywnego
        /// </summary>
        private long? activeTransferId;

        #endregion

        #region Właściwości

        public abstract long Id { get; set; }

        /// <summary>
        /// Id jednostki ograanizacyjnej
        /// </summary>
        public int? Owner { get { return owner; } set { owner = value; } }

        /// <summary>
        /// Wersja obiektu
        /// </summary>
        public long? Version { get { return version; } set { version = value; } }

        /// <summary>
        /// Czy akywny transfer
        /// </summary>
        public bool ActiveTransfer { get { return activeTransferId.HasValue; } }

        /// <summary>
        /// Id transferu aktywnego
        /// </summary>
        public long? ActiveTransferId { get { return activeTransferId; } set { activeTransferId = value; } }
        
        #endregion

        public int CompareTo(object obj)
        {
            return this.ToString().CompareTo(obj.ToString());
        }

        public object Clone()
        {
            return InternalClone(false);
        }

        public object CloneReadOnly()
        {
            return InternalClone(true);
        }

        protected abstract object InternalClone(bool readOnly);
    }    
}
