/*
 * Organization-unit service dictionary entry that recognizes the PSP service by id and lists the
 * unit types belonging to it.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class OUServiceDictionaryValue : AbstractSimpleDictionaryValue
	{
		public bool IsOuServicePSP
        {
            get
            {
                // True only when this entry's Id equals the numeric value of
                // OrganizationUnitServices.PSP.
                return (this.Id == (long)OrganizationUnitServices.PSP);
            }
        }

		public List<OUTypeDictionaryValue> GetOUTypes()
		{
			// Loads every entry of CAT_OU_TYPES, then walks backwards removing in place those
			// whose OUServiceId differs from this Id.
			List<OUTypeDictionaryValue> retVal = DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(DictionaryConstants.CAT_OU_TYPES);

            for (int i = retVal.Count - 1; i >= 0; i--)
            {
                if (!this.Id.Equals(retVal[i].OUServiceId))
                {
                    retVal.RemoveAt(i);
                }
            }
            return retVal;
		}

        protected override object InternalClone(bool readOnly)
        {
            OUServiceDictionaryValue retVal = new OUServiceDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
