/*
 * Dictionary entry with a short numeric code in Attribute0 that can find, or create, the
 * organization-unit parameter record tied to this entry.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class BTDictionaryValue : AbstractSimpleDictionaryValue
	{
		public short Code
		{
			get 
			{
				short retVal = 0;
				// A failed parse leaves 0, so a missing code shows as "0. Name" in NameWithCode.
				Int16.TryParse(this.Attribute0, out retVal);
				return retVal;
			}
			set 
			{
				Attribute0 = value.ToString();
			}
		}

		public string NameWithCode
		{
			get
			{
                return this.Code.ToString() + ". " + this.Name;
			}
		}

        /// <summary>
        /// Scans the unit's BTParamsList for a record whose BtId equals this Id and returns the
        /// first match. If none exists, it returns a new record with both ids set, which is not
        /// added to the list here.
        /// </summary>
        public OrganizationUnitBTParams GetOrganizationUnitBTParams(OrganizationUnit ou)
        {
            foreach (OrganizationUnitBTParams btparams in ou.BTParamsList)
            {
                if (btparams.BtId == this.Id)
                {
                    return btparams;
                }
            }
            OrganizationUnitBTParams newBTParams = new OrganizationUnitBTParams();
            newBTParams.BtId = this.Id;
            newBTParams.OuId = ou.Id;
            return newBTParams;
        }

        protected override object InternalClone(bool readOnly)
        {
            BTDictionaryValue retVal = new BTDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal; 
        }
	}
}
