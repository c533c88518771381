/*
 * Rank dictionary entry holding the owning service id in Attribute0 with its name copied into
 * Attribute1, a shortcut in Attribute2, and in Attribute3 an organization label used in the
 * display name.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class RankDictionaryValue : AbstractSimpleDictionaryValue
	{
		public OUServiceDictionaryValue OUService
		{
			get 
			{
				long val = 0L;
				if (Int64.TryParse(this.Attribute0, out val))
				{
					// This is a direct cast, so an entry of another type under this id throws
					// InvalidCastException.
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
				Int64.TryParse(this.Attribute0, out val);
				return val;
			}
			set
			{
				Attribute0 = value.ToString();
				// OUService reads the id just stored in Attribute0, so this order is required; an
				// unknown id stores an empty name.
				if (this.OUService != null)
				{
					this.Attribute1 = this.OUService.Name;
				}
				else
				{
					this.Attribute1 = String.Empty;
				}
			}
		}

		public string Shortcut
		{
			get
			{
				return this.Attribute2;
			}
			set
			{
				this.Attribute2 = value;
			}
		}

		public string Organization
		{
			get
			{
				return this.Attribute3;
			}
			set
			{
				this.Attribute3 = value;
			}
		}

        public string NameWithOrganization
        {
            get
            {
                string result = Name;
                // The label is appended in parentheses only when non-empty, giving for example
                // "Name (Org)".
                if (!string.IsNullOrEmpty(Organization))
                {
                    result += " (" + Organization + ")";
                }
                return result;
            }
        }
        
        protected override object InternalClone(bool readOnly)
        {
            RankDictionaryValue retVal = new RankDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
