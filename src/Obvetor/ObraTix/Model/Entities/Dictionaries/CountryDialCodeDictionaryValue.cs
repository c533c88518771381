/*
 * Dial code dictionary entry in which Attribute0 holds a country id, resolved through the
 * administrative dictionary framework, and Attribute1 holds the numeric dial code.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class CountryDialCodeDictionaryValue : AbstractSimpleDictionaryValue
	{
		public ADM Country
		{
			get 
			{
				long val = 0L;
				if (Int64.TryParse(this.Attribute0, out val))
				{
					// Unparseable ids return null without a lookup.
					return DataFramework.AdmDictionaryFramework.GetADM(val);
				}
				return null;
			}
		}

		public long CountryId
		{
			get { 
				long val = 0L;
				Int64.TryParse(this.Attribute0, out val);
				return val;
			}
			set {
				Attribute0 = value.ToString();  
				}
		}

		public Int16 DialCode
		{
			get 
			{
				Int16 retVal = 0;
				// A code that is missing or outside the short range reads as 0.
				Int16.TryParse(this.Attribute1, out retVal);
				return retVal;
			}
			set 
			{
				Attribute1 = value.ToString(); 
				}
		}

        protected override object InternalClone(bool readOnly)
        {
            CountryDialCodeDictionaryValue retVal = new CountryDialCodeDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
