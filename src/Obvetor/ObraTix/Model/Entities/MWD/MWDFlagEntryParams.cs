/*
 * Holds one parameter row of an alarm flag entry, saved in its own table through
 * StandardPersistentEntity. The row keeps the id of its parent MWDFlagEntry and loads that parent
 * lazily, while MWDFlagEntry loads its list of these rows through its DAO, so the link can be
 * followed both ways. Comparison data sits in plain fields: numeric and date min/max bounds, a
 * dictionary value id, a boolean, a string, a comma-id string and an integer operator. Every
 * setter passes the old and new value to SetChanged before replacing the field.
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
    public class MWDFlagEntryParams : StandardPersistentEntity, IMWDEntryParams
    {
        /// <summary>
        /// Parent key; while it is null the parent getter returns null and drops any cached object.
        /// </summary>
        long? mwdFlagEntryId;
        public long? MWDFlagEntryId
        {
            get { return mwdFlagEntryId; }
            set { SetChanged(mwdFlagEntryId, value); mwdFlagEntryId = value; }
        }

        /// <summary>
        /// Lazily loaded parent, valid only while its Id equals mwdFlagEntryId.
        /// </summary>
        MWDFlagEntry mwdFlagEntry;
        /// <summary>
        /// Pobranie wpisu do grupy flagowej alarmu
        /// </summary>
        public MWDFlagEntry MWDFlagEntry
        {
            get
            {
                if (!mwdFlagEntryId.HasValue)
                {
                    mwdFlagEntry = null;
                }
                else if (mwdFlagEntry == null || (mwdFlagEntry != null && !mwdFlagEntry.Id.Equals(mwdFlagEntryId.Value)))
                {
                    // A new entity carrying just the Id is filled by Read; for example, if the
                    // cached parent has Id 3 and MWDFlagEntryId becomes 4, this branch replaces it
                    // with entry 4 from the database.
                    mwdFlagEntry = new MWDFlagEntry();
                    mwdFlagEntry.Id = mwdFlagEntryId.Value;
                    if (!mwdFlagEntry.Read())
                    {
                        // On a failed Read nothing is cached, so each later get retries the load.
                        mwdFlagEntry = null;
                    }
                }
                return mwdFlagEntry;
            }
            set
            {
                // Guards the cache against a parent whose Id differs from the stored key; a null
                // key rejects every non-null value, so the id must be assigned before the object.
                if (value != null && value.Id != mwdFlagEntryId)
                {
                    throw new System.ArgumentException("Ustawiany obiekt MwdFlagEntry ma inny Id niż zapisany!", "MwdFlagEntry");
                }
                // Assigning null clears only the cached object; the key is kept and the next get
                // reads the parent again.
                mwdFlagEntry = value;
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
                // No caching: each get asks GenericDictionaryFramework for the value under the
                // current ValParamId.
                return GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(valParamId);
            }
        }

        double? valueNumericMin;
        public double? ValueNumericMin
        {
            get { return valueNumericMin; }
            set { SetChanged(valueNumericMin, value); valueNumericMin = value; }
        }

        double? valueNumericMax;
        public double? ValueNumericMax
        {
            get { return valueNumericMax; }
            set { SetChanged(valueNumericMax, value); valueNumericMax = value; }
        }

        System.DateTime? valueDatetimeMin;
        public System.DateTime? ValueDatetimeMin
        {
            get { return valueDatetimeMin; }
            set { SetChanged(valueDatetimeMin, value); valueDatetimeMin = value; }
        }

        System.DateTime? valueDatetimeMax;
        public System.DateTime? ValueDatetimeMax
        {
            get { return valueDatetimeMax; }
            set { SetChanged(valueDatetimeMax, value); valueDatetimeMax = value; }
        }

        long? valueDictValIdEqId;
        public long? ValueDictValIdEqId
        {
            get { return valueDictValIdEqId; }
            set { SetChanged(valueDictValIdEqId, value); valueDictValIdEqId = value; }
        }

        bool valueBoolEq;
        public bool ValueBoolEq
        {
            get { return valueBoolEq; }
            set { SetChanged(valueBoolEq, value); valueBoolEq = value; }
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
                // The dictionary id is optional; without it no lookup is made and the property is
                // null.
                if (valueDictValIdEqId.HasValue)
                {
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
        /// Sprawdzanie, czy pole mwdFlagEntry zostało ustawione
        /// </summary>
        public bool IsMwdFlagEntrySet()
        {
            // Checks the cached field directly, so calling it never causes a database read.
            return (mwdFlagEntry != null);
        }

        /// <summary>
        /// Pobranie nazwy tabeli w bazie danych
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_INC_MWD_FLAG_ENTRY_PARAMS";
        }
        /// <summary>
        /// Metoda służąca do fizycznego sklonowania instancji encji. Metoda ta jest zaimplementowana metodami: Clone() oraz CloneReadOnly()
        /// </summary>
        /// <param name="readOnly">Flaga określająca czy chcemy by sklonowany obiekt był obiektem tylko do odczytu</param>
        /// <returns>Zwracany sklonowany obiekt</returns>
        protected override object InternalClone(bool readOnly)
        {
            MWDFlagEntryParams entity = new MWDFlagEntryParams();
            // Base state is copied by CloneEntity; the rest copies this class's own fields one by
            // one.
            CloneEntity(entity, readOnly);


            entity.mwdFlagEntryId = this.mwdFlagEntryId;

            // The parent is cloned only when already loaded, avoiding a database read;
            // MWDFlagEntry.InternalClone sets this reference to null on each param before cloning
            // and restores it afterwards, so cloning a whole entry does not loop between parent
            // and child.
            if (this.IsMwdFlagEntrySet())
            {
                if (readOnly) entity.mwdFlagEntry = (MWDFlagEntry)this.mwdFlagEntry.CloneReadOnly();
                else entity.mwdFlagEntry = (MWDFlagEntry)this.mwdFlagEntry.Clone();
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
