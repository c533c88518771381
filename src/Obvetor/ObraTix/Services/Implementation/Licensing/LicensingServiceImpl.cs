/*
 * Exposes the licensing service on the shared business-service base. GetUserCertDataList is
 * virtual and throws NotImplementedException here, so a subclass must override it.
 */
using System.Collections.Generic;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Licensing;

namespace Obvetor.ObraTix.Services.Implementation.Licensing
{
    public class LicensingServiceImpl : AbstractBusinessService<ISharedServicesFactory>, ILicensingService
    {
        #region ILicensingService Members

        public virtual List<IUserCertData> GetUserCertDataList()
        {
            throw new System.NotImplementedException("Brak implementacji w klasie bazowej");
        }

        #endregion

        #region AbstractBusinessService Members

        public override object Clone()
        {
            // Always builds a plain LicensingServiceImpl, so a subclass needs its own Clone
            // override to keep its type.
            LicensingServiceImpl clone = new LicensingServiceImpl();
            CloneBusinessService(clone);
            return clone;
        }

        #endregion
    }
}
