/*
 * Dictionary entry that exposes Attribute0 as a free-text description and adds nothing else beyond
 * cloning.
 */
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class LanguageTierDictionaryValue : AbstractSimpleDictionaryValue
	{
		public string LanguageTierDescription
		{
			get { return this.Attribute0; }
			set { this.Attribute0 = value; }
		}

        protected override object InternalClone(bool readOnly)
        {
            LanguageTierDictionaryValue retVal = new LanguageTierDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
