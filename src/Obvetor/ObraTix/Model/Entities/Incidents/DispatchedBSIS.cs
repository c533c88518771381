/*
 * Stores one row describing a BSIS element assigned under a dispatch, with its parent element id,
 * OuName and OuNumber, descriptive BSIS values, a category id, three counters, the dispatch id,
 * the element id and a record version number. Each value is passed through SetChanged when set.
 * DispatchedBsisParent, Dispatch and Bsis are caches over their id fields. Each getter loads on
 * first use and loads again when the cached object's Id differs from the stored id. Each setter
 * accepts only an object whose Id already matches. BsisCategory is looked up in the dictionary on
 * every get, and InternalClone clones only the references already loaded.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// BSIS delegowany do zastępu KAR
    /// </summary>
    public class DispatchedBSIS : StandardPersistentEntity
    {
        #region Constructors

        public DispatchedBSIS()
        {
        }

        #endregion Constructors

        #region Public fields

        /// <summary>
        /// Null means no parent: the DispatchedBsisParent getter then returns null without any
        /// lookup.
        /// </summary>
        private Nullable<long> dispatchedBsisParentId;
        public Nullable<long> DispatchedBsisParentId
        {
            get
            {
                return dispatchedBsisParentId;
            }
            set
            {
                SetChanged(dispatchedBsisParentId, value);
                dispatchedBsisParentId = value;
            }
        }

        private Obvetor.ObraTix.Model.Entities.BSIS.BSISElement dispatchedBsisParent;
        public Obvetor.ObraTix.Model.Entities.BSIS.BSISElement DispatchedBsisParent
        {
            get
            {
                // A null id also clears the cache, so a parent loaded for an earlier id is not
                // returned after the id is set to null. Otherwise the element is loaded through
                // CreateAndReadBSISElement when the cache is empty or holds another id.
                if (!dispatchedBsisParentId.HasValue)
                {
                    dispatchedBsisParent = null;
                }
                else if(dispatchedBsisParent == null || (dispatchedBsisParent !=null && !dispatchedBsisParent.Id.Equals(dispatchedBsisParentId.Value)))
                {
                    dispatchedBsisParent = BSISElement.CreateAndReadBSISElement(dispatchedBsisParentId.Value);
                }
                return dispatchedBsisParent;
            }
            set
            {
                // The setter does not touch DispatchedBsisParentId or call SetChanged. A non-null
                // value must already carry the stored id, otherwise ArgumentException is thrown,
                // so assign the id first.
                if (value != null)
                {
                    if (value.Id != dispatchedBsisParentId)
                    {
                        throw new ArgumentException("Ustawiany obiekt DispatchedBsisParent ma inny Id niż zapisany!", "DispatchedBsisParent");
                    }
                }
                dispatchedBsisParent = value;
            }
        }

        /// <summary>
        /// OuName, OuNumber and the Bsis-prefixed descriptive values are stored on this row.
        /// Nothing in this class keeps them in step with the lazily loaded Bsis element.
        /// </summary>
        private string ouName;

        public string OuName
        {
            get
            {
                return ouName;
            }
            set
            {
                SetChanged(ouName, value);
                ouName = value;
            }
        }

        private string ouNumber;

        public string OuNumber
        {
            get
            {
                return ouNumber;
            }
            set
            {
                SetChanged(ouNumber, value);
                ouNumber = value;
            }
        }

        private BSISElementKind bsisType;

        public BSISElementKind BsisType
        {
            get
            {
                return bsisType;
            }
            set
            {
                SetChanged(bsisType, value);
                bsisType = value;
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

        private string bsisOperativeNo;

        public string BsisOperativeNo
        {
            get
            {
                return bsisOperativeNo;
            }
            set
            {
                SetChanged(bsisOperativeNo, value);
                bsisOperativeNo = value;
            }
        }

        private string bsisCryptonym;

        public string BsisCryptonym
        {
            get
            {
                return bsisCryptonym;
            }
            set
            {
                SetChanged(bsisCryptonym, value);
                bsisCryptonym = value;
            }
        }

        private string bsisUserIndex;

        public string BsisUserIndex
        {
            get
            {
                return bsisUserIndex;
            }
            set
            {
                SetChanged(bsisUserIndex, value);
                bsisUserIndex = value;
            }
        }

        private long bsisCatId;

        public long BsisCatId
        {
            get
            {
                return bsisCatId;
            }
            set
            {
                SetChanged(bsisCatId, value);
                bsisCatId = value;
            }
        }

        /// <summary>
        /// Has no backing field and no caching in this class, so it resolves through
        /// GenericDictionaryFramework on every get. A change to BsisCatId is therefore reflected
        /// immediately. It is not copied by InternalClone, because the clone gets bsisCatId and
        /// resolves the category the same way.
        /// </summary>
        public Entities.Dictionaries.BSISCatSSDictionaryValue BsisCategory
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById<Entities.Dictionaries.BSISCatSSDictionaryValue>(bsisCatId);
            }
        }

        /// <summary>
        /// The three counters are plain ints. Their setters accept any value and check no relation
        /// between total, available and action.
        /// </summary>
        private int bsisNoTotal;

        public int BsisNoTotal
        {
            get
            {
                return bsisNoTotal;
            }
            set
            {
                SetChanged(bsisNoTotal, value);
                bsisNoTotal = value;
            }
        }

        private int bsisNoAvailable;

        public int BsisNoAvailable
        {
            get
            {
                return bsisNoAvailable;
            }
            set
            {
                SetChanged(bsisNoAvailable, value);
                bsisNoAvailable = value;
            }
        }

        private int bsisNoAction;

        public int BsisNoAction
        {
            get
            {
                return bsisNoAction;
            }
            set
            {
                SetChanged(bsisNoAction, value);
                bsisNoAction = value;
            }
        }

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
                // Same lazy read as the other references, but through a new Dispatch and Read. A
                // failed Read leaves the cache null, so every later get tries again.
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
                // Assign DispatchId before handing in a Dispatch object: a mismatched Id throws,
                // and null only clears the cache.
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

        /// <summary>
        /// Odnośnik do wpisu w rejestrze BSIS
        /// </summary>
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

        /// <summary>
        /// Group or object
        /// </summary>
        private Obvetor.ObraTix.Model.Entities.BSIS.BSISElement bsis;
        public Obvetor.ObraTix.Model.Entities.BSIS.BSISElement Bsis
        {
            get
            {
                // A null BsisId clears the cache and yields null. A set id loads through
                // CreateAndReadBSISElement when the cache is empty or holds another element.
                if (!bsisId.HasValue)
                {
                    bsis = null;
                }
                else if (bsis == null || (bsis != null && !bsis.Id.Equals(bsisId.Value)))
                {
                    bsis = BSISElement.CreateAndReadBSISElement(bsisId.Value);
                }
                return bsis;
            }
            set
            {
                // Like the other reference setters, this does not update BsisId or call
                // SetChanged, and it rejects a non-null element whose Id differs from BsisId.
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

        #endregion Public fields

        #region Public methods

        /// <summary>
        /// The three Is*Set methods check the backing fields only, so they report what is loaded
        /// without starting any read. InternalClone relies on this to skip unloaded references.
        /// </summary>
        public bool IsDispatchedBsisParentSet()
        {
            return dispatchedBsisParent != null;
        }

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
            return "SWD_INC_DISPATCHED_BSIS";
        }

        /// <summary>
        /// Clones the entity
        /// </summary>
        /// <param name="readOnly">If true, the child entities are cloned in read-only mode.</param>
        /// <returns>Cloned entity</returns>
        protected override object InternalClone(bool readOnly)
        {
            DispatchedBSIS entityClone = new DispatchedBSIS();
            CloneEntity(entityClone, readOnly);

            // Each reference is cloned only when loaded: CloneReadOnly when readOnly is true,
            // Clone otherwise. Its id is always copied, so an unloaded reference is read lazily in
            // the clone.
            entityClone.dispatchedBsisParentId = this.dispatchedBsisParentId;
            if (IsDispatchedBsisParentSet())
            {
                if (readOnly)
                {
                    entityClone.dispatchedBsisParent = (Obvetor.ObraTix.Model.Entities.BSIS.BSISElement)this.dispatchedBsisParent.CloneReadOnly();
                }
                else
                {
                    entityClone.dispatchedBsisParent = (Obvetor.ObraTix.Model.Entities.BSIS.BSISElement)this.dispatchedBsisParent.Clone();
                }
            }
            // Plain values are assigned to the clone's fields directly, bypassing setters and
            // SetChanged.
            entityClone.ouName = this.ouName;
            entityClone.ouNumber = this.ouNumber;
            entityClone.bsisType = this.bsisType;
            entityClone.bsisName = this.bsisName;
            entityClone.bsisOperativeNo = this.bsisOperativeNo;
            entityClone.bsisCryptonym = this.bsisCryptonym;
            entityClone.bsisUserIndex = this.bsisUserIndex;
            entityClone.bsisCatId = this.bsisCatId;
            entityClone.bsisNoTotal = this.bsisNoTotal;
            entityClone.bsisNoAvailable = this.bsisNoAvailable;
            entityClone.bsisNoAction = this.bsisNoAction;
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
            // The element id is copied before its object is cloned. The cloned Bsis therefore
            // matches bsisId, and the clone's getter keeps it instead of loading again.
            entityClone.bsisId = this.bsisId;
            if (IsBsisSet())
            {
                if (readOnly)
                {
                    entityClone.bsis = (Obvetor.ObraTix.Model.Entities.BSIS.BSISElement)this.bsis.CloneReadOnly();
                }
                else
                {
                    entityClone.bsis = (Obvetor.ObraTix.Model.Entities.BSIS.BSISElement)this.bsis.Clone();
                }
            }
            entityClone.bsisRecVerNo = this.bsisRecVerNo;

            return entityClone;
        }

        #endregion Overrides
    }
}
