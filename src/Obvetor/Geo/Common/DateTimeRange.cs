using System;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// Represents datetime range object.
    /// </summary>
    public class DateTimeRange : ICloneableDeep<DateTimeRange>, IModifiable
    {

        #region Constructors

        /// <summary>
        /// An unset range has both ends at DateTime.MinValue.
        /// </summary>
        public DateTimeRange() : this(DateTime.MinValue, DateTime.MinValue)
        {
        }

        public DateTimeRange(DateTime begin, DateTime end)
        {
            this.begin = begin;
            this.end = end;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when properties of graphic object has being changed and new values must be applyed.
        /// </summary>
        public event EventHandler Modifying;

        /// <summary>
        /// Occurs when properties of graphic object has being changed.
        /// </summary>
        public event EventHandler Modified;

        #endregion

        #region Properties

        /// <summary>
        /// Range begin.
        /// </summary>
        public DateTime Begin
        {
            get
            {
                return this.begin;
            }
            set
            {
                // Events fire only on a real change, with Modifying before the write and Modified
                // after it, so handlers see the old value first and then the new one.
                if (this.begin != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.begin = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Range end.
        /// </summary>
        public DateTime End
        {
            get
            {
                return this.end;
            }
            set
            {
                if (this.end != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.end = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Methods.ICloneable & Modifiable

        /// <summary>
        /// Creates clone (deep copy).
        /// <see cref="DateTimeRange"/>
        /// </summary>
        /// <returns>Returns <see cref="DateTimeRange"/>.</returns>
        public virtual DateTimeRange CloneDeep()
        {
            // The range holds only value fields, so a memberwise copy is a full copy. Event
            // subscriptions are copied along with it, so the clone raises events to the same
            // handlers.
            return this.MemberwiseClone() as DateTimeRange;
        }

        #endregion

        #region Methods.Protected

        /// <summary>
        /// Raises modifying event.
        /// </summary>
        /// <param name="args"><see cref="EventArgs"/>.</param>
        protected virtual void OnModifying(EventArgs args)
        {
            // A null check guards against raising with no subscribers; the handler list is read
            // twice.
            if (this.Modifying != null)
            {
                this.Modifying.Invoke(this, args);
            }
        }

        /// <summary>
        /// Raises modified event.
        /// </summary>
        /// <param name="args"><see cref="EventArgs"/>.</param>
        protected virtual void OnModified(EventArgs args)
        {
            if (this.Modified != null)
            {
                this.Modified.Invoke(this, args);
            }
        }

        #endregion

        #region Privates

        private DateTime begin;
        private DateTime end;

        #endregion
    }
}
