/*
 * Stores one crew row assigned to a dispatch, with the dispatch id, an optional function id and
 * name, an optional BSIS person id with record version and name, a date range and a harmfulness
 * level, each passed through SetChanged when set. Dispatch and Bsis are caches read from their ids
 * on first get and read again when the ids differ. Function is looked up in the dictionary on
 * every get. BsisFullName, FunctionFullName and ShowOrder combine the looked-up objects with the
 * stored fallback names. InternalClone copies stored values and clones only loaded references.
 */
using System;

using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class DispatchedCrew : StandardPersistentEntity
    {
        #region Constructors

        public DispatchedCrew()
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
                // Reads the dispatch again when the cache is empty or belongs to another id. A
                // failed Read leaves it null, so the next get retries.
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
                // Does not set DispatchId or call SetChanged. A non-null dispatch whose Id differs
                // from DispatchId throws ArgumentException.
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

        private Nullable<long> functionId;

        public Nullable<long> FunctionId
        {
            get
            {
                return functionId;
            }
            set
            {
                SetChanged(functionId, value);
                functionId = value;
            }
        }

        /// <summary>
        /// Pobiera funkcję
        /// </summary>
        public Entities.Dictionaries.SimplePersonFunctionDictionaryValue Function
        {
            get
            {
                // With no function id this returns null without a lookup. Otherwise every get asks
                // GenericDictionaryFramework again, since nothing is cached here.
                if (functionId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<Entities.Dictionaries.SimplePersonFunctionDictionaryValue>(functionId.Value);
                }
                return null;
            }
        }

        private string functionName;

        /// <summary>
        /// Used by FunctionFullName as the fallback when no function id is set or the lookup finds
        /// nothing.
        /// </summary>
        public string FunctionName
        {
            get
            {
                return functionName;
            }
            set
            {
                SetChanged(functionName, value);
                functionName = value;
            }
        }

        private Nullable<long> bsisId;

        public Nullable<long> BsisId
        {
            get
            {
                return bsisId;
            }
            set
            {
                SetChanged(bsisId, value);
                bsisId = value;
            }
        }

        private Obvetor.ObraTix.Model.Entities.BSIS.BSISPerson bsis;
        public Obvetor.ObraTix.Model.Entities.BSIS.BSISPerson Bsis
        {
            get
            {
                // A null BsisId clears the cache. A set id creates a BSISPerson with that Id and
                // calls Read, caching null on failure, so the read is retried on the next get.
                if (!bsisId.HasValue)
                {
                    bsis = null;
                }
                else if (bsis == null || (bsis != null && !bsis.Id.Equals(bsisId.Value)))
                {
                    bsis = new Model.Entities.BSIS.BSISPerson();
                    bsis.Id = bsisId.Value;
                    if (!bsis.Read())
                    {
                        bsis = null;
                    }
                }
                return bsis;
            }
            set
            {
                // Assign BsisId first: a non-null person with another Id throws, and the setter
                // neither stores the id nor calls SetChanged.
                if (value != null)
                {
                    if (value.Id != bsisId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                    }
                }
                bsis = value;
            }
        }

        private Nullable<long> bsisRecVerNo;
        public Nullable<long> BsisRecVerNo
        {
            get
            {
                return bsisRecVerNo;
            }
            set
            {
                SetChanged(bsisRecVerNo, value);
                bsisRecVerNo = value;
            }
        }

        private string bsisName;

        public string BsisName
        {
            get
            {
                return bsisName;
            }
            set
            {
                SetChanged(bsisName, value);
                bsisName = value;
            }
        }
        public string BsisFullName
        {
            get
            {
                // Reading this property can start a Read of the person. For example, with BsisId
                // 12 and a successful read it returns that person's Name. With BsisId null, or
                // when the read fails, it returns the stored bsisName.
                if (BsisId.HasValue && Bsis != null)
                {
                    return Bsis.Name;
                }
                else
                {
                    return bsisName;
                }
            }
        }

        /// <summary>
        /// Starts as DateTime.MinValue until assigned. Every assigned value goes through
        /// GetWithoutMilliseconds before SetChanged, so change tracking compares the adjusted
        /// value.
        /// </summary>
        private DateTime dateFrom = DateTime.MinValue;
        public DateTime DateFrom
        {
            get
            {
                return dateFrom;
            }
            set
            {
                DateTime withoutMilliseconds = value.GetWithoutMilliseconds();
                SetChanged(dateFrom, withoutMilliseconds);
                dateFrom = withoutMilliseconds;
            }
        }

        private Nullable<DateTime> dateTo;

        public Nullable<DateTime> DateTo
        {
            get
            {
                return dateTo;
            }
            set
            {
                // Null is stored as is. Only a value is passed through GetWithoutMilliseconds, as
                // in DateFrom.
                Nullable<DateTime> value2 = value;
                if (value.HasValue)
                {
                    value2 = value.Value.GetWithoutMilliseconds();
                }
                SetChanged(dateTo, value2);
                dateTo = value2;
            }
        }

        private DispatchedCrewHarmfulnessLevel harmfulness;

        public DispatchedCrewHarmfulnessLevel Harmfulness
        {
            get
            {
                return harmfulness;
            }
            set
            {
                SetChanged(harmfulness, value);
                harmfulness = value;
            }
        }
        public string FunctionFullName
        {
            get
            {
                // Each access to Function repeats the dictionary lookup, so this can look up
                // twice. It returns the dictionary name when found, otherwise the stored
                // functionName.
                if (FunctionId.HasValue && Function != null)
                {
                    return Function.Name;
                }
                else
                {
                    return functionName;
                }
            }
        }
        public int ShowOrder
        {
            get
            {
                // A crew with no resolvable function gets Int32.MaxValue, so in an ascending sort
                // by ShowOrder it comes after every crew whose function has a smaller
                // DisplayOrder.
                if (Function != null)
                {
                    return Function.DisplayOrder;
                }
                return Int32.MaxValue;
            }
        }

        #endregion Public fields

        #region Public methods

        /// <summary>
        /// Checks the backing field only, so it does not start a read. InternalClone uses it to
        /// decide whether there is a dispatch to clone.
        /// </summary>
        public bool IsDispatchSet()
        {
            return dispatch != null;
        }

        public bool IsBsisSet()
        {
            return bsis != null;
        }

        #endregion Public methods

        #region Overrides

        public override string GetDBTableName()
        {
            return "SWD_INC_DISPATCHED_CREW";
        }

        /// <summary>
        /// Clones the entity
        /// </summary>
        /// <param name="readOnly">If true, the child entities are cloned in read-only mode.</param>
        /// <returns>Cloned entity</returns>
        protected override object InternalClone(bool readOnly)
        {
            DispatchedCrew entityClone = new DispatchedCrew();
            CloneEntity(entityClone, readOnly);

            // Ids are copied before the loaded references are cloned, so the cloned objects still
            // match and are not read again. Function and the name properties are not copied,
            // because they are derived again from the copied ids and names.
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
            entityClone.functionId = this.functionId;
            entityClone.functionName = this.functionName;
            entityClone.bsisId = this.bsisId;
            if (IsBsisSet())
            {
                if (readOnly)
                {
                    entityClone.bsis = (Obvetor.ObraTix.Model.Entities.BSIS.BSISPerson)this.bsis.CloneReadOnly();
                }
                else
                {
                    entityClone.bsis = (Obvetor.ObraTix.Model.Entities.BSIS.BSISPerson)this.bsis.Clone();
                }
            }
            entityClone.bsisRecVerNo = this.bsisRecVerNo;
            entityClone.bsisName = this.bsisName;
            entityClone.dateFrom = this.dateFrom;
            entityClone.dateTo = this.dateTo;
            entityClone.harmfulness = this.harmfulness;

            return entityClone;
        }

        #endregion Overrides
    }
}
