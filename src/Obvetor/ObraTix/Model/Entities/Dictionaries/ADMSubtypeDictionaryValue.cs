using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Subtype of an ADM element (city part, village, settlement, ...; see ADMSubTypeName).
    /// </summary>
    public class ADMSubtypeDictionaryValue : AbstractSimpleDictionaryValue
    {
        protected override object InternalClone(bool readOnly)
        {
            ADMSubtypeDictionaryValue clone = new ADMSubtypeDictionaryValue();
            CloneDictionaryValue(clone, readOnly);
            return clone;
        }
    }
}
