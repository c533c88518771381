using System.Collections.Generic;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Licensing;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Licensing
{
    /// <summary>
    /// Licensing service on Firebird 2.5: the users' module certificates (Firebird25UserCertData)
    /// for the certificate manager of this database (Firebird25CertManager). No store of those
    /// certificates is given for this database, so the list is empty: no user holds a certificate
    /// and every certificate look-up finds none.
    /// </summary>
    public class LicensingServiceFirebird25Impl : LicensingServiceFirebirdImpl
    {
        public override object Clone()
        {
            LicensingServiceFirebird25Impl clone = new LicensingServiceFirebird25Impl();
            this.CloneBusinessService(clone);
            return clone;
        }

        public override List<IUserCertData> GetUserCertDataList()
        {
            return new List<IUserCertData>();
        }
    }
}
