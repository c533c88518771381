/*
 * Persistent row of table SWD_CAT_BT_2_KATSS_PARAMS that ties a dictionary-to-dictionary link
 * (DictVal2DictValId) to a parameter entry (DictValParamId). It holds the comparison criteria for
 * that parameter: a dictionary value, a boolean, and min/max bounds for dates and numbers, with
 * ValueType telling which kind applies. Each setter passes the old and new value to SetChanged
 * before storing, so the base entity can track modifications. Related entries are resolved by id
 * through the dictionary framework, except the link object, which is loaded lazily with Read and
 * cached.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;




namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class CatBT2CatSISParam : StandardPersistentEntity
	{
		private Int64? valueDictValEqId;
		/// <summary>
		/// ID wartości słownika do porównania (używane jeśli parametr jest catalogiem)
		/// </summary>
		public Int64? ValueDictValEqId
		{
			// SetChanged receives the old value first, so it must run before the field is
			// overwritten; every setter in this class follows the same order.
			set
			{
				SetChanged(this.valueDictValEqId, value);
				this.valueDictValEqId = value;
			}
			get
			{
				return this.valueDictValEqId;
			}
		}

		public Model.Abstract.Dictionaries.AbstractSimpleDictionaryValue ValueDictValEq
		{
			get
			{
				// Resolved on every read; with no id there is no value.
				if (valueDictValEqId.HasValue)
				{
					return DataFramework.GenericDictionaryFramework.GetValueById(valueDictValEqId.Value);
				}
				return null;
			}
		}

		private Boolean valueBoolEq;
		/// <summary>
		/// wartość boolowska do porównania
		/// </summary>
		public Boolean ValueBoolEq
		{
			set
			{
				SetChanged(this.valueBoolEq, value);
				this.valueBoolEq = value;
			}
			get
			{
				return this.valueBoolEq;
			}
		}

		private DateTime? valueDatetimeMax;
		/// <summary>
		/// maksymalna wartość czasu (używane jeśli typ parametru jest dateTime)
		/// </summary>
		public DateTime? ValueDatetimeMax
		{
			set
			{
				SetChanged(this.valueDatetimeMax, value);
				this.valueDatetimeMax = value;
			}
			get
			{
				return this.valueDatetimeMax;
			}
		}

		private DateTime? valueDatetimeMin;
		/// <summary>
		/// minimalna wartość czasu (używane jeśli typ parametru jest dateTime)
		/// </summary>
		public DateTime? ValueDatetimeMin
		{
			set
			{
				SetChanged(this.valueDatetimeMin, value);
				this.valueDatetimeMin = value;
			}
			get
			{
				return this.valueDatetimeMin;
			}
		}

		private Double? valueNumericMax;
		/// <summary>
		/// maksymalna wartość liczbowa
		/// </summary>
		public Double? ValueNumericMax
		{
			set
			{
				SetChanged(valueNumericMax, value);
				this.valueNumericMax = value;
			}
			get
			{
				return this.valueNumericMax;
			}
		}

		private Double? valueNumericMin;
		/// <summary>
		/// minimalna wartość liczbowa
		/// </summary>
		public Double? ValueNumericMin
		{
			set
			{
				SetChanged(this.valueNumericMin, value);
				this.valueNumericMin = value;
			}
			get
			{
				return this.valueNumericMin;
			}
		}

        private BSISParameterType valueType;
        public BSISParameterType ValueType
		{
			set
			{
				SetChanged(this.valueType, value);
				this.valueType = value;
			}
			get
			{
				return this.valueType;
			}
		}

		private Int64 dictValParamId;
		/// <summary>
		/// Id parametru
		/// </summary>
		public Int64 DictValParamId
		{
			set
			{
				SetChanged(this.dictValParamId, value);
				this.dictValParamId = value;
			}
			get
			{
				return this.dictValParamId;
			}
		}

        public BSISCatSSParameterDictionaryValue DictValParam
        {
            get
            {
                // Looked up by id on every access; no reference is kept.
                return DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSParameterDictionaryValue>(dictValParamId);
            }
        }

		
		private Int64 dictVal2DictValId;
		public Int64 DictVal2DictValId
		{
			set
			{
				SetChanged(this.dictVal2DictValId, value);
				this.dictVal2DictValId = value;
			}
			get
			{
				return this.dictVal2DictValId;
			}
		}

		private DictionaryValue2DictionaryValue dictVal2DictVal;
		
		public DictionaryValue2DictionaryValue DictVal2DictVal
		{
			get 
			{
				// Reloads when nothing is cached or when the cached object's Id no longer matches
				// the stored id. For example, after DictVal2DictValId changes from 5 to 7, the
				// next read fetches record 7.
				if (dictVal2DictVal == null || (dictVal2DictVal != null && !dictVal2DictVal.Id.Equals(this.dictVal2DictValId)))
				{
					dictVal2DictVal = new DictionaryValue2DictionaryValue();
					dictVal2DictVal.Id = this.dictVal2DictValId;
					// When Read reports failure the cache stays null, so the next access attempts
					// the load again.
					if (!dictVal2DictVal.Read())
					{
						dictVal2DictVal = null;
					}
				}
				return dictVal2DictVal; 
			}
			set 
			{
                // Rejects an object whose Id differs from the stored id, keeping the cache
                // consistent with DictVal2DictValId; null is accepted and clears the cache.
                if (value != null && value.Id != this.dictVal2DictValId)
                {
                    throw new ArgumentException("Ustawiany obiekt DictVal2DictVal ma inny Id niż zapisany!", "DictVal2DictVal");
                }
				dictVal2DictVal = value;
			}
		}
		
		/// <summary>
		/// Checks only the cached field, so it never triggers a load and returns false until the
		/// link has been read or assigned.
		/// </summary>
		public bool IsDictVal2DictValSet()
		{
			return (dictVal2DictVal != null);
		}

        public override string GetDBTableName()
        {
            return "SWD_CAT_BT_2_KATSS_PARAMS";
        }

        /// <summary>
        /// Copies every scalar field; the linked object is cloned only if it is already cached,
        /// using the same read-only mode as the outer clone.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            CatBT2CatSISParam retVal = new CatBT2CatSISParam();
            base.CloneEntity(retVal, readOnly);
            retVal.valueDictValEqId = this.valueDictValEqId;
			retVal.valueBoolEq = this.valueBoolEq;
			retVal.valueDatetimeMax = this.valueDatetimeMax;
			retVal.valueDatetimeMin = this.valueDatetimeMin;
			retVal.valueNumericMax = this.valueNumericMax;
			retVal.valueNumericMin = this.valueNumericMin;
			retVal.valueType = this.valueType;
			retVal.dictValParamId = this.dictValParamId;
			retVal.dictVal2DictValId = this.dictVal2DictValId;
			if (IsDictVal2DictValSet())
			{
				if (readOnly)
				{
					retVal.dictVal2DictVal = (DictionaryValue2DictionaryValue)this.dictVal2DictVal.CloneReadOnly();
				}
				else
				{
					retVal.dictVal2DictVal = (DictionaryValue2DictionaryValue)this.dictVal2DictVal.Clone();
				}
			}

            return retVal; 
        }
	}
}
