/*
 * Persistent row of table SWD_CAT_DICT_VAL_2_DICT_VAL linking a master dictionary value to a
 * detail value. It also carries an optional trigger/bound pair that forms a display condition,
 * plus a sort position. Setters report changes to SetChanged before storing, and related entries
 * are resolved by id through the dictionary framework on each read.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;




namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class DictionaryValue2DictionaryValue : StandardPersistentEntity
	{
		private Int64? triggerDictValId;
		public Int64? TriggerDictValId
		{
			set
			{
				SetChanged(this.triggerDictValId, value);
				this.triggerDictValId = value;
			}
			get
			{
				return this.triggerDictValId;
			}
		}

		private Int64? boundDictValId;
		public Int64? BoundDictValId
		{
			set
			{
				SetChanged(this.boundDictValId, value);
				this.boundDictValId = value;
			}
			get
			{
				return this.boundDictValId;
			}
		}

	
		/// <summary>
		/// Returns null when no trigger id is set; otherwise returns whatever the framework finds
		/// for that id.
		/// </summary>
		public AbstractSimpleDictionaryValue TriggerDictVal
		{
			get
			{
				if (this.triggerDictValId.HasValue)
				{
                    return DataFramework.GenericDictionaryFramework.GetValueById(this.triggerDictValId.Value);
				}
				return null;
			}
		}

		public AbstractSimpleDictionaryValue BoundDictVal
		{
			get
			{
				if (this.boundDictValId.HasValue)
				{
					return  DataFramework.GenericDictionaryFramework.GetValueById(this.boundDictValId.Value);
				}
				return null;
			}
		}

		private Int64 detailDictValId;
		public Int64 DetailDictValId
		{
			set
			{
				SetChanged(this.detailDictValId, value);
				this.detailDictValId = value;
			}
			get
			{
				return this.detailDictValId;
			}
		}

		/// <summary>
		/// The id is non-nullable, so a lookup is always attempted, including for the default 0.
		/// </summary>
		public AbstractSimpleDictionaryValue DetailDictVal
		{
			get
			{
                return DataFramework.GenericDictionaryFramework.GetValueById(this.detailDictValId);
			}
		}

		private Int64 masterDictValId;
		public Int64 MasterDictValId
		{
			set
			{
				SetChanged(this.masterDictValId, value);
				this.masterDictValId = value;
			}
			get
			{
				return this.masterDictValId;
			}
		}
		
		public AbstractSimpleDictionaryValue MasterDictVal
		{
			get
			{
                return DataFramework.GenericDictionaryFramework.GetValueById(this.masterDictValId);
			}
		}

        /// <summary>
        /// New rows start at 32000 unless set.
        /// </summary>
        private short displayOrder = 32000;
        public short DisplayOrder
        {
            set
            {
                SetChanged(this.displayOrder, value);
                this.displayOrder = value;
            }
            get
            {
                return this.displayOrder;
            }
        }
		
		public string Condition
		{
			get
			{
				// Both ids must be present. The text reads bound name, " = ", trigger name, so
				// bound "Red" with trigger "Colour" gives "Red = Colour".
				if (this.TriggerDictValId.HasValue && this.BoundDictValId.HasValue)
				{
					return this.BoundDictVal.Name + " = " + this.TriggerDictVal.Name;
				}
				else
				{
					return string.Empty;
				}
			}
		}

        public override string GetDBTableName()
        {
            return "SWD_CAT_DICT_VAL_2_DICT_VAL";
        }

        /// <summary>
        /// Copies the five persisted fields on top of what CloneEntity copies.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            DictionaryValue2DictionaryValue retVal = new DictionaryValue2DictionaryValue();
            base.CloneEntity(retVal, readOnly);
            retVal.triggerDictValId = this.triggerDictValId;
			retVal.boundDictValId = this.boundDictValId;
			retVal.detailDictValId = this.detailDictValId;
			retVal.masterDictValId = this.masterDictValId;
			retVal.displayOrder = this.displayOrder;


            return retVal; 
        }
	}
}
