/*
 * Plain dictionary entry with no typed attributes; it only supplies a clone of its own type to the
 * base copy routine.
 */
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class SimpleDictionaryValue : AbstractSimpleDictionaryValue
	{
        protected override object InternalClone(bool readOnly)
        {
            SimpleDictionaryValue retVal = new SimpleDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
