/*
 * Holds one parameter row of a dispatch-group alarm entry, saved in its own table through
 * StandardPersistentEntity. The row keeps its parent MWDDispatchGroupsEntry by id and loads that
 * parent lazily, while the parent loads its list of these rows through its DAO, so the link works
 * in both directions. Comparison data lives in plain fields: numeric and date min/max pairs, a
 * dictionary value id, a boolean, a string, a comma-id string and an integer operator. Each setter
 * hands the old and new value to SetChanged before overwriting the field, so the change is
 * recorded against the previous value.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Reserves;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Incidents;

namespace Obvetor.ObraTix.Model.Entities.MWD
{
    public class MWDDispatchGroupsEntryParams : StandardPersistentEntity, IMWDEntryParams
    {
        /// <summary>
        /// Foreign key to the parent entry; while it is null the row is unattached and MwdDgEntry
        /// returns null.
        /// </summary>
        long? mwdDgEntryId;
        public long? MwdDgEntryId
        {
            get { return mwdDgEntryId; }
            set { SetChanged(mwdDgEntryId, value); mwdDgEntryId = value; }
        }

        /// <summary>
        /// Cached parent object, kept only while its Id matches mwdDgEntryId.
        /// </summary>
        MWDDispatchGroupsEntry mwdDgEntry;
        /// <summary>
        /// Pobranie wpisu do grupy zadaniowej alarmu
        /// </summary>
        public MWDDispatchGroupsEntry MwdDgEntry
        {
            get
            {
                // Clearing the cache here stops a previously loaded parent from surviving after
                // the key is set to null.
                if (!mwdDgEntryId.HasValue)
                {
                    mwdDgEntry = null;
                }
                else if (mwdDgEntry == null || (mwdDgEntry != null && !mwdDgEntry.Id.Equals(mwdDgEntryId.Value)))
                {
                    // Cache miss or id mismatch: a fresh entity with only Id set is filled by
                    // Read; for example, after MwdDgEntryId changes from 5 to 7, the next get
                    // drops the cached entry 5 and reads entry 7.
                    mwdDgEntry = new MWDDispatchGroupsEntry();
                    mwdDgEntry.Id = mwdDgEntryId.Value;
                    if (!mwdDgEntry.Read())
                    {
                        // A failed Read leaves nothing cached, so the next get tries the database
                        // again.
                        mwdDgEntry = null;
                    }
                }
                return mwdDgEntry;
            }
            set
            {
                // The assigned parent must carry the same Id as mwdDgEntryId; when mwdDgEntryId is
                // null every non-null value fails this test, so the key has to be set before the
                // object.
                if (value != null && value.Id != mwdDgEntryId)
                {
                    throw new System.ArgumentException("Ustawiany obiekt MwdDgEntry ma inny Id niż zapisany!", "MwdDgEntry");
                }
                // Null is accepted and only clears the cache; the key stays, so a later get
                // reloads the parent.
                mwdDgEntry = value;
            }
        }

        long valParamId;
        public long ValParamId
        {
            get { return valParamId; }
            set { SetChanged(valParamId, value); valParamId = value; }
        }

        /// <summary>
        /// Parametr kategorii KSiS
        /// </summary>
        public BSISCatSSParameterDictionaryValue ValParam
        {
            get
            {
                // Resolved through the dictionary on every read with nothing cached, so a new
                // ValParamId takes effect at once.
                return GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(valParamId);
            }
        }

        double? valueNumericMin;
        public double? ValueNumericMin
        {
            get { return valueNumericMin; }
            set { SetChanged(valueNumericMin, value);valueNumericMin = value; }
        }

        double? valueNumericMax;
        public double? ValueNumericMax
        {
            get { return valueNumericMax; }
            set { SetChanged(valueNumericMax, value);valueNumericMax = value; }
        }

        System.DateTime? valueDatetimeMin;
        public System.DateTime? ValueDatetimeMin
        {
            get { return valueDatetimeMin; }
            set { SetChanged(valueDatetimeMin, value);valueDatetimeMin = value; }
        }

        System.DateTime? valueDatetimeMax;
        public System.DateTime? ValueDatetimeMax
        {
            get { return valueDatetimeMax; }
            set { SetChanged(valueDatetimeMax, value);valueDatetimeMax = value; }
        }

        long? valueDictValIdEqId;
        public long? ValueDictValIdEqId
        {
            get { return valueDictValIdEqId; }
            set { SetChanged(valueDictValIdEqId, value);valueDictValIdEqId = value; }
        }

        bool valueBoolEq;
        public bool ValueBoolEq
        {
            get { return valueBoolEq; }
            set { SetChanged(valueBoolEq, value);valueBoolEq = value; }
        }

        string valueStringEq;
        public string ValueStringEq
        {
            get { return valueStringEq; }
            set { SetChanged(valueStringEq, value); valueStringEq = value; }
        }

        public string ValueCommaIds
        {
            get { return valueCommaIds; }
            set { SetChanged(valueCommaIds, value); valueCommaIds = value; }
        }

        public AbstractSimpleDictionaryValue ValueDictValIdEq
        {
            get
            {
                if (valueDictValIdEqId.HasValue)
                {
                    // Untyped lookup by id alone, unlike ValParam; a null id returns null without
                    // any lookup.
                    return GenericDictionaryFramework.GetValueById(valueDictValIdEqId.Value);
                }
                else
                    return null;
            }
        }

        string valueCommaIds;
        private int valueOperator;

        public int ValueOperator
        {
            get { return valueOperator; }
            set { SetChanged(valueOperator, value); valueOperator = value; }
        }

        /// <summary>
        /// Sprawdzanie, czy pole mwdDgEntry zostało ustawione
        /// </summary>
        public bool IsMwdDgEntrySet()
        {
            // Reports only whether a parent object is cached, without starting the lazy load that
            // reading MwdDgEntry would trigger.
            return (mwdDgEntry != null);
        }

        /// <summary>
        /// Pobranie nazwy tabeli w bazie danych
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_INC_MWD_DG_ENTRY_PARAMS";
        }
        /// <summary>
        /// Metoda służąca do fizycznego sklonowania instancji encji. Metoda ta jest zaimplementowana metodami: Clone() oraz CloneReadOnly()
        /// </summary>
        /// <param name="readOnly">Flaga określająca czy chcemy by sklonowany obiekt był obiektem tylko do odczytu</param>
        /// <returns>Zwracany sklonowany obiekt</returns>
        protected override object InternalClone(bool readOnly)
        {
            MWDDispatchGroupsEntryParams entity = new MWDDispatchGroupsEntryParams();
            // CloneEntity copies the inherited state first; the lines below copy only the fields
            // this class adds.
            CloneEntity(entity, readOnly);


            entity.mwdDgEntryId = this.mwdDgEntryId;

            // The parent is cloned only when already loaded, so cloning never reads the database;
            // MWDDispatchGroupsEntry.InternalClone sets this reference to null on each param
            // before cloning it and restores it afterwards, which keeps parent and child clones
            // from calling each other endlessly.
            if (this.IsMwdDgEntrySet())
            {
                if (readOnly) entity.mwdDgEntry = (MWDDispatchGroupsEntry)this.mwdDgEntry.CloneReadOnly();
                else entity.mwdDgEntry = (MWDDispatchGroupsEntry)this.mwdDgEntry.Clone();
            }


            entity.valParamId = this.valParamId;

            entity.valueNumericMin = this.valueNumericMin;

            entity.valueNumericMax = this.valueNumericMax;

            entity.valueDatetimeMin = this.valueDatetimeMin;

            entity.valueDatetimeMax = this.valueDatetimeMax;

            entity.valueDictValIdEqId = this.valueDictValIdEqId;

            entity.valueBoolEq = this.valueBoolEq;

            entity.valueStringEq = this.valueStringEq;

            entity.valueCommaIds = this.valueCommaIds;

            entity.valueOperator = this.valueOperator;

            return entity;
        }
    }
}
