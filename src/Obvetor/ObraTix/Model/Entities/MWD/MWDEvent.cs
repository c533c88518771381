/*
 * Holds one event threshold row from its own table: an event category, an optional organization
 * unit, and a set of nullable comparison values made of from/to numeric and date pairs, a
 * dictionary value, a boolean, a string and a parameter type. Only ids and raw values are stored;
 * every related object, such as the dictionary values, the KSiS parameter category and the
 * organization unit, is looked up through a dictionary framework each time its property is read.
 * Because no related object is cached, the scalar fields are the whole state to keep in sync and
 * to clone. Setters pass the old and new value to SetChanged before assigning.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.MWD
{

    public class MWDEvent : StandardPersistentEntity
    {

        /// <summary>
        /// VALUE_DICTVAL_EQ_ID
        /// </summary>
        long? valueDictValEqId;
        /// <summary>
        /// Pobranie VALUE_DICTVAL_EQ_ID
        /// </summary>
        public long? ValueDictValEqId
        {
            get { return valueDictValEqId; }
            // SetChanged receives the current field value before the assignment replaces it; with
            // the two statements swapped it would be handed the new value twice. The same order
            // holds in every setter below.
            set { SetChanged(valueDictValEqId, value); valueDictValEqId = value; }
        }

        public AbstractSimpleDictionaryValue ValueDictValEq
        {
            get
            {
                // A null id short-circuits to null; otherwise the value is resolved by id alone
                // through the untyped GetValueById.
                if (valueDictValEqId.HasValue) return GenericDictionaryFramework.GetValueById(valueDictValEqId.Value);
                else return null;
            }
        }

        /// <summary>
        /// VALUE_DBT_TO
        /// </summary>
        System.DateTime? valueDatetimeTo;
        /// <summary>
        /// Pobranie VALUE_DBT_TO
        /// </summary>
        public System.DateTime? ValueDatetimeTo
        {
            // The To and From values for dates and for numbers are separate nullable columns, so
            // either end can be null independently of the other.
            get { return valueDatetimeTo; }
            set { SetChanged(valueDatetimeTo, value); valueDatetimeTo = value; }
        }

        /// <summary>
        /// VALUE_DBT_FROM
        /// </summary>
        System.DateTime? valueDatetimeFrom;
        /// <summary>
        /// Pobranie VALUE_DBT_FROM
        /// </summary>
        public System.DateTime? ValueDatetimeFrom
        {
            get { return valueDatetimeFrom; }
            set { SetChanged(valueDatetimeFrom, value); valueDatetimeFrom = value; }
        }

        /// <summary>
        /// VALUE_BOOL_EQ
        /// </summary>
        bool valueBoolEq;
        /// <summary>
        /// Pobranie VALUE_BOOL_EQ
        /// </summary>
        public bool ValueBoolEq
        {
            get { return valueBoolEq; }
            set { SetChanged(valueBoolEq, value); valueBoolEq = value; }
        }

        /// <summary>
        /// VALUE_NUMERIC_TO
        /// </summary>
        double? valueNumericTo;
        /// <summary>
        /// Pobranie VALUE_NUMERIC_TO
        /// </summary>
        public double? ValueNumericTo
        {
            get { return valueNumericTo; }
            set { SetChanged(valueNumericTo, value); valueNumericTo = value; }
        }

        /// <summary>
        /// VALUE_NUMERIC_FROM
        /// </summary>
        double? valueNumericFrom;
        /// <summary>
        /// Pobranie VALUE_NUMERIC_FROM
        /// </summary>
        public double? ValueNumericFrom
        {
            get { return valueNumericFrom; }
            set { SetChanged(valueNumericFrom, value); valueNumericFrom = value; }
        }

        /// <summary>
        /// VALUE_STRING_EQ
        /// </summary>
        string valueStringEq;
        /// <summary>
        /// Pobranie VALUE_STRING_EQ
        /// </summary>
        public string ValueStringEq
        {
            get { return valueStringEq; }
            set { SetChanged(valueStringEq, value); valueStringEq = value; }
        }

        /// <summary>
        /// VALUE_TYPE
        /// </summary>
        Obvetor.ObraTix.Model.Entities.Dictionaries.BSISParameterType? valueType;
        /// <summary>
        /// Pobranie VALUE_TYPE
        /// </summary>
        public
            Obvetor.ObraTix.Model.Entities.Dictionaries.BSISParameterType?
        
        ValueType
        {
            // Nullable, so an event row can carry no parameter type at all.
            get { return valueType; }
            set { SetChanged(valueType, value); valueType = value; }
        }

        /// <summary>
        /// KSiS_PARAM_CAT_ID
        /// </summary>
        long? ksisParamCatId;
        /// <summary>
        /// Pobranie KSiS_PARAM_CAT_ID
        /// </summary>
        public long? KsisParamCatId
        {
            get { return ksisParamCatId; }
            set { SetChanged(ksisParamCatId, value); ksisParamCatId = value; }
        }

        public BSISCatSSParameterDictionaryValue KsisParamCat
        {
            get
            {
                if (ksisParamCatId.HasValue)
                {
                    // Typed lookup: the result is requested as BSISCatSSParameterDictionaryValue,
                    // while the other dictionary properties here return
                    // AbstractSimpleDictionaryValue.
                    return GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(ksisParamCatId.Value);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// VALUE_CAT_ID
        /// </summary>
        long? valueCatId;
        /// <summary>
        /// Pobranie VALUE_CAT_ID
        /// </summary>
        public long? ValueCatId
        {
            get { return valueCatId; }
            set { SetChanged(valueCatId, value); valueCatId = value; }
        }

        public AbstractSimpleDictionaryValue ValueCat
        {
            get
            {
                if (valueCatId.HasValue)
                {
                    // Looked up again on every read; a null ValueCatId skips the lookup and yields
                    // null.
                    return GenericDictionaryFramework.GetValueById(valueCatId.Value);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// EVENT_CAT_ID
        /// </summary>
        long eventCatId;
        /// <summary>
        /// Pobranie EVENT_CAT_ID
        /// </summary>
        public long EventCatId
        {
            get { return eventCatId; }
            // EventCatId is not nullable, so it is the one category this entity always has a key
            // for.
            set { SetChanged(eventCatId, value); eventCatId = value; }
        }

        public AbstractSimpleDictionaryValue EventCat
        {
            get
            {
                // With a non-nullable id there is no null branch, so EventCat performs a lookup
                // every time, even on a fresh instance whose id is still at its default.
                return GenericDictionaryFramework.GetValueById(eventCatId);
            }
        }

        /// <summary>
        /// ON_OU_ID
        /// </summary>
        long? onOuId;
        /// <summary>
        /// Pobranie ON_OU_ID
        /// </summary>
        public long? OnOuId
        {
            get { return onOuId; }
            set { SetChanged(onOuId, value); onOuId = value; }
        }

        public OrganizationUnit OnOU
        {
            get
            {
                if (onOuId.HasValue)
                {
                    // Organization units come from OUDictionaryFramework rather than
                    // GenericDictionaryFramework; a null OnOuId returns null without a lookup.
                    return OUDictionaryFramework.GetOUById(onOuId.Value);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Pobranie nazwy tabeli w bazie danych
        /// </summary>
        public override string GetDBTableName()
        {
            // Names the database table this entity maps to.
            return "SWD_MAIN_NTF_EVENT_THRESHOLDS";
        }

        /// <summary>
        /// Metoda służąca do fizycznego sklonowania instancji encji. Metoda ta jest zaimplementowana metodami: Clone() oraz CloneReadOnly()
        /// </summary>
        /// <param name="readOnly">Flaga określająca czy chcemy by sklonowany obiekt był obiektem tylko do odczytu</param>
        /// <returns>Zwracany sklonowany obiekt</returns>
        protected override object InternalClone(bool readOnly)
        {
            MWDEvent entity = new MWDEvent();
            // CloneEntity handles the inherited state; since this class caches no related objects,
            // the twelve field copies below carry everything it declares, for read-only and
            // writable clones alike.
            CloneEntity(entity, readOnly);


            entity.valueDictValEqId = this.valueDictValEqId;

            entity.valueDatetimeTo = this.valueDatetimeTo;

            entity.valueDatetimeFrom = this.valueDatetimeFrom;

            entity.valueBoolEq = this.valueBoolEq;

            entity.valueNumericTo = this.valueNumericTo;

            entity.valueNumericFrom = this.valueNumericFrom;

            entity.valueStringEq = this.valueStringEq;

            entity.valueType = this.valueType;

            entity.ksisParamCatId = this.ksisParamCatId;

            entity.valueCatId = this.valueCatId;

            entity.eventCatId = this.eventCatId;

            entity.onOuId = this.onOuId;


            return entity;
        }
    }
}
