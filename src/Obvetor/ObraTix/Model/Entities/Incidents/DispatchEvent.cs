/*
 * Stores one event row of a dispatch: the owning dispatch id, an event number and an optional
 * event time, each passed through SetChanged when set. The Dispatch object is only a cache over
 * DispatchId. It is read on first get and read again whenever its Id no longer matches the stored
 * id. InternalClone copies the plain values and clones the dispatch only if it is already loaded.
 */
using System;

using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class DispatchEvent : StandardPersistentEntity
    {
        #region Constructors

        public DispatchEvent()
        {
        }

        #endregion Constructors

        #region Public fields

        private long dispatchId;

        public long DispatchId
        {
            get
            {
                return dispatchId;
            }
            set
            {
                SetChanged(dispatchId, value);
                dispatchId = value;
            }
        }

        private Model.Entities.Incidents.Dispatch dispatch;
        public Model.Entities.Incidents.Dispatch Dispatch
        {
            get
            {
                // Reads again when nothing is cached or the cache holds another id. For example,
                // after DispatchId changes from 5 to 7, the next get reads dispatch 7. A failed
                // Read leaves the cache null, so every later get tries the read again.
                if ((dispatch == null) || ((dispatch != null) && (!(dispatch.Id.Equals(dispatchId)))))
                {
                    dispatch = new Model.Entities.Incidents.Dispatch();
                    dispatch.Id = dispatchId;
                    if (!dispatch.Read())
                    {
                        dispatch = null;
                    }
                }
                return dispatch;
            }
            set
            {
                // The setter neither changes DispatchId nor calls SetChanged, so set DispatchId
                // first: a non-null object with a different Id throws ArgumentException. Null only
                // empties the cache, and the next get reads it again.
                if (value != null)
                {
                    if (value.Id != dispatchId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Dispatch ma inny Id niż zapisany!", "Dispatch");
                    }
                }
                dispatch = value;
            }
        }

        private DispatchEventNumber eventNo;

        public DispatchEventNumber EventNo
        {
            get
            {
                return eventNo;
            }
            set
            {
                SetChanged(eventNo, value);
                eventNo = value;
            }
        }

        private Nullable<DateTime> eventTime;

        public Nullable<DateTime> EventTime
        {
            get
            {
                return eventTime;
            }
            set
            {
                // Null is stored as is. A value goes through GetWithoutMilliseconds before
                // SetChanged, so change tracking compares the adjusted value, not the raw one.
                Nullable<DateTime> value2 = value;
                if (value.HasValue)
                {
                    value2 = value.Value.GetWithoutMilliseconds();
                }
                SetChanged(eventTime, value2);
                eventTime = value2;
            }
        }

        #endregion Public fields

        #region Public methods

        /// <summary>
        /// Checks the field, not the property, so it tells whether the dispatch is loaded without
        /// starting a read.
        /// </summary>
        public bool IsDispatchSet()
        {
            return dispatch != null;
        }

        #endregion Public methods

        #region Overrides

        public override string GetDBTableName()
        {
            return "SWD_INC_DISPATCH_EVENTS";
        }

        /// <summary>
        /// Clones the entity
        /// </summary>
        /// <param name="readOnly">If true, the child entities are cloned in read-only mode.</param>
        /// <returns>Cloned entity</returns>
        protected override object InternalClone(bool readOnly)
        {
            DispatchEvent entityClone = new DispatchEvent();
            CloneEntity(entityClone, readOnly);

            // Fields are assigned directly, so the clone's setters and SetChanged are not called.
            // An unloaded dispatch stays null in the clone and is read there later from the copied
            // id.
            entityClone.dispatchId = this.dispatchId;
            if (IsDispatchSet())
            {
                if (readOnly)
                {
                    entityClone.dispatch = (Model.Entities.Incidents.Dispatch)this.dispatch.CloneReadOnly();
                }
                else
                {
                    entityClone.dispatch = (Model.Entities.Incidents.Dispatch)this.dispatch.Clone();
                }
            }
            entityClone.eventNo = this.eventNo;
            entityClone.eventTime = this.eventTime;

            return entityClone;
        }

        #endregion Overrides
    }
}
