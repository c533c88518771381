using Obvetor.ObraTix.Services.Implementation.Dictionaries;

namespace Obvetor.ObraTix.ServicesFirebird.Implementation.Dictionaries
{
    /// <summary>
    /// Organisation unit dictionary on Firebird: the shared service; the database version
    /// (Firebird 2.5) gives the select of its own unit tables (SelectOUPhrase) and its look-ups.
    /// </summary>
    public class OUDictionaryServiceFirebirdImpl : OUDictionaryServiceImpl
    {
        public override object Clone()
        {
            OUDictionaryServiceFirebirdImpl clone = new OUDictionaryServiceFirebirdImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
