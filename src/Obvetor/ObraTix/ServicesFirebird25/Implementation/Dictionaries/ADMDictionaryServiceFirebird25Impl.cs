using Obvetor.ObraTix.ServicesFirebird.Implementation.Dictionaries;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Dictionaries
{
    /// <summary>
    /// ADM dictionary on Firebird 2.5: the Firebird service (the ADM table is shared).
    /// </summary>
    public class ADMDictionaryServiceFirebird25Impl : ADMDictionaryServiceFirebirdImpl
    {
        public override object Clone()
        {
            ADMDictionaryServiceFirebird25Impl clone = new ADMDictionaryServiceFirebird25Impl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
