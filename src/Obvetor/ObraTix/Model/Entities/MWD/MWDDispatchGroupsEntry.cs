using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Reserves;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.Model.Abstract.Incidents;

namespace Obvetor.ObraTix.Model.Entities.MWD
{
    /// <summary>
    /// Encja wpisu do grupy zadaniowej alarmu
    /// </summary>
    public class MWDDispatchGroupsEntry : StandardPersistentEntity, IMWDEntry
    {
        /// <summary>
        /// Id zasobu grupy zadaniowej alarmu
        /// </summary>
        long mwdDgId;
        /// <summary>
        /// Pobranie zasobu grupy zadaniowej alarmu
        /// </summary>
        public long MwdDgId
        {
            get { return mwdDgId; }
            set { SetChanged(mwdDgId, value); mwdDgId = value; }
        }

        /// <summary>
        /// Obiekt zasobu grupy zadaniowej alarmu
        /// </summary>
        MWDDispatchGroups mwdDg;
        /// <summary>
        /// Pobranie zasobu
        /// </summary>
        public MWDDispatchGroups MwdDg
        {
            get
            {
                // The cached object is reused only while its Id still matches mwdDgId. After
                // MwdDgId changes, the next read loads the record again from the database.
                if (mwdDg == null || (mwdDg != null && !mwdDg.Id.Equals(mwdDgId)))
                {
                    // A fresh instance is read by Id, so the cached object always mirrors the
                    // stored row, not a caller's copy.
                    mwdDg = new MWDDispatchGroups();
                    mwdDg.Id = mwdDgId;
                    if (!mwdDg.Read())
                    {
                        // A failed Read leaves the field null, so the getter returns null and
                        // tries the read again on the next access.
                        mwdDg = null;
                    }
                }
                return mwdDg;
            }
            set
            {
                // Only an object whose Id equals mwdDgId can be cached, which keeps the getter
                // from discarding it on the next read. A null value clears the cache.
                if (value != null && value.Id != mwdDgId)
                {
                    throw new System.ArgumentException("Ustawiany obiekt MwdDg ma inny Id niż zapisany!", "MwdDg");
                }
                // Only the cache changes here. The key stays in mwdDgId and SetChanged is not
                // called, so assigning the object alone marks nothing to persist.
                mwdDg = value;
            }
        }

        /// <summary>
        /// Id zasobu
        /// </summary>
        long? reserveId;
        /// <summary>
        /// Pobranie zasobu
        /// </summary>
        public long? ReserveId
        {
            get { return reserveId; }
            set { SetChanged(reserveId, value); reserveId = value; }
        }

        /// <summary>
        /// Obiekt zasobu
        /// </summary>
        Reserve reserve;
        /// <summary>
        /// Pobranie zasobu
        /// </summary>
        public Reserve Reserve
        {
            get
            {
                // With no reserve Id, any cached object is dropped, so clearing ReserveId also
                // clears Reserve.
                if (!reserveId.HasValue)
                {
                    reserve = null;
                }
                else if (reserve == null || (reserve != null && !reserve.Id.Equals(reserveId.Value)))
                {
                    reserve = new Reserve();
                    reserve.Id = reserveId.Value;
                    if (!reserve.Read())
                    {
                        // Null here means no row with this Id was read. The next access queries
                        // again.
                        reserve = null;
                    }
                }
                return reserve;
            }
            set
            {
                // The comparison lifts value.Id to long?. While reserveId is null, any non-null
                // object throws, so the Id must be assigned first.
                if (value != null && value.Id != reserveId)
                {
                    throw new System.ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
                }
                reserve = value;
            }
        }
        
        /// <summary>
        /// Id kategorii KSiS
        /// </summary>
        long? bsisCatId;
        /// <summary>
        /// Pobranie Id faktycznej kategorii KSiS
        /// </summary>
        public long? BsisCatId
        {
            get { return bsisCatId; }
            set { SetChanged(bsisCatId, value); bsisCatId = value; }
        }

        /// <summary>
        /// Faktyczna kategoria KSiS
        /// </summary>
        public BSISCatSSDictionaryValue BsisCat
        {
            get
            {
                if (bsisCatId.HasValue)
                {
                    // The dictionary value is looked up on every access and never cached on the
                    // entity.
                    return GenericDictionaryFramework.GetValueById<BSISCatSSDictionaryValue>(bsisCatId.Value);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Ilość faktyczna kategorii
        /// </summary>
        int bsisCatQty;
        /// <summary>
        /// Pobranie ilości faktycznej kategorii
        /// </summary>
        public int BsisCatQty
        {
            get { return bsisCatQty; }
            set { SetChanged(bsisCatQty, value);bsisCatQty = value; }
        }

        /// <summary>
        /// Lista parametrów faktycznego wpisu do grupy zadaniowej alarmu
        /// </summary>
        List<MWDDispatchGroupsEntryParams> mwdDispatchGroupsEntryParams;
        /// <summary>
        /// Pobranie listy parametrów faktycznego wpisu do grupy zadaniowej alarmu
        /// </summary>
        public List<MWDDispatchGroupsEntryParams> MwdDispatchGroupsEntryParams
        {
            get
            {
                if (mwdDispatchGroupsEntryParams == null)
                {
                    // The parameter rows are loaded through the DAO on first access and kept
                    // afterwards. Assigning null forces a reload on the next read.
                    mwdDispatchGroupsEntryParams = ((IMWDDispatchGroupsEntryDAO)DAO).GetMwdDispatchGroupsEntryParams(this);
                }
                return mwdDispatchGroupsEntryParams;
            }
            // The assigned list is not change-tracked and no parent link is set on its items.
            set { mwdDispatchGroupsEntryParams = value; }
        }

        /// <summary>
        /// Sprawdzanie, czy pole mwdDg zostało ustawione
        /// </summary>
        public bool IsMwdDgSet()
        {
            // This checks the cached object only. Calling MwdDg instead would trigger a database
            // read.
            return (mwdDg != null);
        }
        /// <summary>
        /// Sprawdzanie, czy pole reserve zostało ustawione
        /// </summary>
        public bool IsReserveSet()
        {
            return (reserve != null);
        }

        /// <summary>
        /// Sprawdzanie, czy pole MwdDispatchGroupsEntryParams zostało ustawione
        /// </summary>
        public bool IsMwdDispatchGroupsEntryParamsSet()
        {
            return (mwdDispatchGroupsEntryParams != null);
        }

        /// <summary>
        /// Pobranie nazwy tabeli w bazie danych
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_INC_MWD_DG_ENTRY";
        }

        /// <summary>
        /// Metoda służąca do fizycznego sklonowania instancji encji. Metoda ta jest zaimplementowana metodami: Clone() oraz CloneReadOnly()
        /// </summary>
        /// <param name="readOnly">Flaga określająca czy chcemy by sklonowany obiekt był obiektem tylko do odczytu</param>
        /// <returns>Zwracany sklonowany obiekt</returns>
        protected override object InternalClone(bool readOnly)
        {
            MWDDispatchGroupsEntry entity = new MWDDispatchGroupsEntry();
            // CloneEntity is called first so the base state is set before the fields below.
            CloneEntity(entity, readOnly);


            entity.mwdDgId = this.mwdDgId;

            // Only an already loaded related object is cloned. An unloaded one stays unloaded and
            // is fetched lazily from the copied Id.
            if (this.IsMwdDgSet())
            {
                if (readOnly) entity.mwdDg = (MWDDispatchGroups)this.mwdDg.CloneReadOnly();
                else entity.mwdDg = (MWDDispatchGroups)this.mwdDg.Clone();
            }

            entity.reserveId = this.reserveId;

            if (this.IsReserveSet())
            {
                if (readOnly) entity.reserve = (Reserve)this.reserve.CloneReadOnly();
                else entity.reserve = (Reserve)this.reserve.Clone();
            }


            entity.bsisCatId = this.bsisCatId;

            entity.bsisCatQty = this.bsisCatQty;

            // A null list stays null in the clone, so the clone loads its own rows from the DAO
            // when first accessed.
            if (this.IsMwdDispatchGroupsEntryParamsSet())
            {
                entity.mwdDispatchGroupsEntryParams = new List<MWDDispatchGroupsEntryParams>();
                foreach (MWDDispatchGroupsEntryParams obj in this.mwdDispatchGroupsEntryParams)
                {
                    // The child's back reference is cleared before cloning, so the child clone
                    // does not clone this entry again and recurse back here.
                    obj.MwdDgEntry = null;
                    if (readOnly)
                    {
                        MWDDispatchGroupsEntryParams newObj = (MWDDispatchGroupsEntryParams)obj.CloneReadOnly();
                        // The cloned child points at the new parent. This succeeds because its
                        // stored entry Id was copied and the parent clone keeps this entry's Id
                        // through CloneEntity.
                        newObj.MwdDgEntry = entity;
                        entity.mwdDispatchGroupsEntryParams.Add(newObj);
                    }
                    else
                    {
                        MWDDispatchGroupsEntryParams newObj = (MWDDispatchGroupsEntryParams)obj.Clone();
                        newObj.MwdDgEntry = entity;
                        entity.mwdDispatchGroupsEntryParams.Add(newObj);
                    }
                    // The link on the original child is restored once its clone exists, leaving
                    // the source graph as it was.
                    obj.MwdDgEntry = this;
                }
            }

            return entity;
        }
    }
}
