/*
 * Contact subtype dictionary entry in which Attribute0 holds the parent contact type id,
 * Attribute1 a copy of that type's name, and Attribute2 a Y/N private flag.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class ContactSubTypeDictionaryValue : AbstractSimpleDictionaryValue
	{
		public AbstractSimpleDictionaryValue ContactType
		{
			get 
			{
				long val = 0L;
				if (Int64.TryParse(this.Attribute0, out val))
				{
					return DataFramework.GenericDictionaryFramework.GetValueById(val);
				}
				return null;
			}
		}

		public long ContactTypeId
		{
			get
			{
				long val = 0L;
				// Missing or unparseable text returns 0.
				Int64.TryParse(this.Attribute0, out val);
				return val;
			}
			set
			{
				Attribute0 = value.ToString();
				// ContactType re-reads Attribute0, so the name copy must follow the assignment
				// above; an unknown id stores an empty name.
				if (this.ContactType != null)
				{
					this.Attribute1 = this.ContactType.Name;
				}
				else
				{
					this.Attribute1 = String.Empty;
				}
			}
		}

        public bool PrivateContact
        {
            get
            {
                // Only an exact "Y" counts as true; null, "N" or any other text reads as false.
                return ("Y".Equals(Attribute2));
            }
            set
            {
                this.Attribute2 = (value ? "Y" : "N");
            }
        }

        public string NameWithType
        {
            get
            {
                // The type is resolved once for the check and again for the text, each time
                // through the framework.
                if (this.ContactType != null)
                {
                    return this.ContactType + " - " + this.Name;
                }
                return this.Name;
            }
        }

        protected override object InternalClone(bool readOnly)
        {
            ContactSubTypeDictionaryValue retVal = new ContactSubTypeDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
