/*
 * Contact type dictionary entry that can list the subtypes belonging to it.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class ContactTypeDictionaryValue : AbstractSimpleDictionaryValue
	{
		public List<ContactSubTypeDictionaryValue> GetContactSubTypes()
		{
			// Fetches every subtype in the CAT_CONTACT_SUBTYPES dictionary, then filters the list
			// in place.
			List<ContactSubTypeDictionaryValue> retVal = DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<ContactSubTypeDictionaryValue>(DictionaryConstants.CAT_CONTACT_SUBTYPES);

			// Walks backwards so RemoveAt does not shift entries still to be checked; subtypes
			// whose ContactTypeId differs from this Id are dropped.
			for (int i = retVal.Count - 1; i >= 0; i--)
			{
				if (!this.Id.Equals(retVal[i].ContactTypeId))
				{
					retVal.RemoveAt(i); 
				}
			}
			return retVal;
		}

        protected override object InternalClone(bool readOnly)
        {
            ContactTypeDictionaryValue retVal = new ContactTypeDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
