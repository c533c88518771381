/*
 * Presents a parameter dictionary entry as typed properties stored in the generic string
 * attributes. Attribute0 and Attribute1 hold the parameter type code and its description,
 * Attribute2 and Attribute3 the measure id and measure name, and Attribute4 the linked dictionary
 * id. Id-based properties resolve related entries through the shared dictionary framework on every
 * read, so nothing is cached here.
 */
using System;

using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class BSISCatSSParameterDictionaryValue : AbstractSimpleDictionaryValue
	{
		public BSISParameterType ParameterType
		{
			get
			{
				// TryParse overwrites val, so the initial 1 is never used; missing or unparseable
				// text falls back to UnsignedInteger.
				short val = 1;
				if (Int16.TryParse(this.Attribute0, out val))
				{
					return (BSISParameterType)val;
				}
				return BSISParameterType.UnsignedInteger;
			}
			set
			{
				Attribute0 = value.ToValue().ToString();
				Attribute1 = value.ToDescription();
			}
		}
		public long? BsisMeasureId
		{
			get
			{
				long val = 0L;
				if (Int64.TryParse(this.Attribute2, out val))
				{
					return val;
				}
				return null;
			}
			set
			{
				if (value != null)
				{
					this.Attribute2 = value.ToString();
				}
				else
				{
					this.Attribute2 = null;
				}
				// Measure re-parses Attribute2, so Attribute2 must be assigned above before the
				// name is copied; a null or unknown id leaves Attribute3 empty.
				if (this.Measure != null)
				{
					this.Attribute3 = this.Measure.Name;
				}
				else
				{
					this.Attribute3 = String.Empty;
				}
			}
		}
		public BSISMeasureDictionaryValue Measure
		{
			get 
			{
				long val = 0L;
				if (Int64.TryParse(this.Attribute2, out val))
				{
					return DataFramework.GenericDictionaryFramework.GetValueById<BSISMeasureDictionaryValue>(val);
				}
				return null;
			}
		}
		public long? LinkedDictionaryId
		{
			get
			{
				long val = 0L;
				// The stored id is exposed only while the parameter type is Catalog; for any other
				// type this returns null even if Attribute4 holds a number.
				if (ParameterType == BSISParameterType.Catalog && Int64.TryParse(this.Attribute4, out val))
					return val;
				return null;
			}
			set
			{
				if (value != null)
				{
					this.Attribute4 = value.ToString();
				}
				else
				{
					this.Attribute4 = null;
				}
			}
		}
		public SimpleDictionary LinkedDictionary
		{
			get
			{
				if (LinkedDictionaryId.HasValue)
				{
					return DataFramework.GenericDictionaryFramework.GetDictionaryById(LinkedDictionaryId.Value);
				}
				return null;
			}
		}
		public string NameWithMeasure
		{
            get
            {
                string result = Name;

                // Measure is looked up twice here, one framework call per access.
                if (this.Measure != null)
                    result += " [" + this.Measure.Name + "]";

                return result;
            }
        }

        /// <summary>
        /// Creates an empty instance and lets the base copy the attribute fields, passing the
        /// read-only flag through.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            BSISCatSSParameterDictionaryValue retVal = new BSISCatSSParameterDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
