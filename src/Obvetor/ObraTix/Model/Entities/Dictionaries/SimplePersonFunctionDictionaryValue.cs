/*
 * Dictionary entry holding a single optional multiplicity in Attribute0.
 */
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class SimplePersonFunctionDictionaryValue : AbstractSimpleDictionaryValue
	{
		public int? Multiplicity
		{
			get
			{
				// Null or empty text reads as no value; any other non-numeric text makes int.Parse
				// throw FormatException.
				return string.IsNullOrEmpty(this.Attribute0) ? null : int.Parse(Attribute0);
			}
			set
			{
				Attribute0 = value == null ? null : value.ToString();
			}
		}

        protected override object InternalClone(bool readOnly)
        {
            SimplePersonFunctionDictionaryValue retVal = new SimplePersonFunctionDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
