using Obvetor.ObraTix.Services.Implementation.Licensing;

namespace Obvetor.ObraTix.ServicesFirebird.Implementation.Licensing
{
    /// <summary>
    /// Licensing service on Firebird: the shared service. No certificate data source is given for
    /// this database, so the user certificate list is the base's (it gives none).
    /// </summary>
    public class LicensingServiceFirebirdImpl : LicensingServiceImpl
    {
        public override object Clone()
        {
            LicensingServiceFirebirdImpl clone = new LicensingServiceFirebirdImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
    }
}
