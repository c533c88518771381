/*
 * Organization-unit type dictionary entry in which Attribute0 holds a full name, Attribute1 the
 * owning service id and Attribute2 a copy of that service's name; the Id doubles as an
 * OrganizationUnitTypes value.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class OUTypeDictionaryValue : AbstractSimpleDictionaryValue
	{
		public OUServiceDictionaryValue OUService
		{
			get 
			{
				long val = 0L;
                if (Int64.TryParse(this.Attribute1, out val))
				{
                    // This is a direct cast, so an entry of another type under that id raises
                    // InvalidCastException instead of returning null.
                    return ((OUServiceDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(val));
				}
				return null;
			}
		}

		public long OUServiceId
		{
			get
			{
				long val = 0L;
				Int64.TryParse(this.Attribute1, out val);
				return val;
			}
			set
			{
				Attribute1 = value.ToString();
				// OUService re-parses Attribute1, so the id must be stored first; an unknown id
				// leaves the name empty.
				if (this.OUService != null)
				{
					this.Attribute2 = this.OUService.Name;
				}
				else
				{
					this.Attribute2 = String.Empty;
				}
			}
		}

		public string FullName
		{
			get
			{
				return this.Attribute0;
			}
			set
			{
				this.Attribute0 = value;
			}
		}

		public OrganizationUnitTypes PSPOUType
		{
			get 
			{
				// Converts the Id directly, so the result is meaningful only for ids that match
				// OrganizationUnitTypes members.
				return (OrganizationUnitTypes)(this.Id);
			}
		}

        protected override object InternalClone(bool readOnly)
        {
            OUTypeDictionaryValue retVal = new OUTypeDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
