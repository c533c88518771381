/*
 * Declares the licensing service contract, whose single operation returns a list of user
 * certificate data as IUserCertData items.
 */
#region using

using System.Collections.Generic;
using Obvetor.Shared.Licencing.Certificates;

#endregion

namespace Obvetor.ObraTix.Services.Facade.Licensing
{
    public interface ILicensingService
        : IGenericBusinessService<ISharedServicesFactory>
    {
        List<IUserCertData> GetUserCertDataList();
    }
}
