/*
 * Holds one stored parameter value of a BSIS element, persisted in its own table, with every
 * setter reporting the old and new value to SetChanged. ValueType decides which value field is
 * meaningful. DisplayValue renders that field and appends the measure unit from the parameter's
 * dictionary entry. Dictionary entries are looked up by id on each read, while the owning element
 * is loaded on demand and cached.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    public class BSISElementParameter : StandardPersistentEntity
    {
        #region ====================  [ Properties ]  ====================
        public Int64? ValueDictValId
        {
            get { return valueDictValId; }
            // Each setter passes the old and new value to SetChanged before storing the new one.
            set { SetChanged(valueDictValId, value); valueDictValId = value; }
        }

		public AbstractSimpleDictionaryValue ValueDictVal
		{
			get 
			{
                // Looked up on every read, not cached. Null when no dictionary value id is set.
                if (valueDictValId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById(valueDictValId.Value);
                return null;
			}
		}

		public DateTime? ValueDatetime
		{
            get { return valueDatetime; }
			set { SetChanged(valueDatetime, value); valueDatetime = value;}
		}

		public Boolean ValueBool
		{
            get { return valueBool; }
			set { SetChanged(valueBool, value); valueBool = value;}
		}

		public Double? ValueNumeric
		{
            get { return valueNumeric; }
			set { SetChanged(valueNumeric, value); valueNumeric = value;}
		}

		public String ValueString
		{
            get { return valueString; }
			set { SetChanged(valueString, value); valueString = value;}
		}

        public BSISParameterType ValueType
		{
            get { return valueType; }
            set { SetChanged(valueType, value); valueType = value; }
		}

		public Int64 ParameterId
		{
            get { return parameterId; }
            set { SetChanged(parameterId, value); parameterId = value; }
		}

		public BSISCatSSParameterDictionaryValue Parameter
		{
			get
			{
                return DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(parameterId);
			}
		}

        public Int64 BsisId
        {
            get { return bsisId; }
            set { SetChanged(bsisId, value); bsisId = value; }
        }

		public BSISElement Bsis
		{
			get 
			{ 
				// Reloads whenever the cache is empty or holds an element with another Id, so a
				// changed BsisId takes effect on the next read. If Read fails the property returns
				// null, and the next read tries again.
				if (bsis == null || (bsis != null && !bsis.Id.Equals(bsisId)))
                {
                    bsis = new BSISElement();
                    bsis.Id = bsisId;
                    if (!bsis.Read()) bsis = null;
                }
				return bsis; 
			}
			set 
			{
                // Null is accepted and clears the cache. A non-null element must already carry the
                // stored BsisId, otherwise an ArgumentException is thrown.
                if (value != null && value.Id != bsisId)
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                bsis = value;
            }
		}

		#region ============  [ Additional ]  ============

		/// <summary>
		/// Wyświetlana wartość parametru
		/// </summary>
		public String DisplayValue
		{
			get
			{
				// Renders the value the same way as the composer's Parameter element, except that
				// a null string becomes empty. It then adds a unit suffix; for example, a numeric
				// 12 with a measure named kg gives "12 [kg]". The suffix is skipped when the
				// rendered value is empty.
				String result = String.Empty;
				switch (ValueType)
				{
					case BSISParameterType.Bool:
						result = valueBool ? "Tak" : "Nie";
						break;
					case BSISParameterType.Catalog:
						result = ValueDictVal != null ? ValueDictVal.Name : String.Empty;
						break;
					case BSISParameterType.DateTime:
						result = valueDatetime.HasValue ? valueDatetime.Value.ToString("dd-MM-yyyy HH:mm:ss") : String.Empty;
						break;
					case BSISParameterType.String:
						result = (valueString != null) ? valueString : String.Empty;
						break;
					default:
						result = valueNumeric.HasValue ? valueNumeric.ToString() : String.Empty;
                        break;
				}
				if (!String.IsNullOrEmpty(result) && Parameter.Measure != null)
				{
					result += " [" + Parameter.Measure.Name + "]";
				}
				return result;
			}
		}
		#endregion ========================================
        #endregion ================  [ Properties ]  ====================
        #region ====================  [ Private data ]  ====================
        private Int64? valueDictValId;
        private DateTime? valueDatetime;
        private Boolean valueBool;
        private Double? valueNumeric;
        private String valueString;
        private BSISParameterType valueType;
        private Int64 parameterId;
        private Int64 bsisId;
        private BSISElement bsis;
        #endregion ================  [ Private data ]  ====================

		#region ====================  [ IsSetMethods ]  ====================
		public Boolean IsBsisSet() { return bsis != null; }

		#endregion ================  [ IsSetMethods ]  ====================
		#region ====================  [ Methods ]  =========================
		public override String GetDBTableName() { return "SWD_BSIS_PARAMETERS"; }
		#endregion ================  [ Methods ]  =========================
        #region ====================  [ Overrided methods ]  ====================
        /// <summary>
        /// Copies the scalar fields directly. The owning element is cloned, as a read-only copy
        /// when requested, only if it is already loaded; otherwise the clone loads it by bsisId on
        /// first access.
        /// </summary>
        protected override Object InternalClone(Boolean readOnly)
        {
            BSISElementParameter clone = new BSISElementParameter();
            CloneEntity(clone, readOnly);
            
            clone.valueDictValId = valueDictValId;
            
            clone.valueDatetime = valueDatetime;
            
            clone.valueBool = valueBool;
            
            clone.valueNumeric = valueNumeric;
            
            clone.valueString = valueString;
            
            clone.valueType = valueType;
            
            clone.parameterId = parameterId;
            
            clone.bsisId = bsisId;
			
			if(this.IsBsisSet())
			{
                if (readOnly)
                    clone.bsis = (BSISElement)bsis.CloneReadOnly();
                else
                    clone.bsis = (BSISElement)bsis.Clone();
			}
            
            return clone;
        }

        #endregion ================  [ Overrided methods ]  ====================
    }
}
