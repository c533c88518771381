/*
 * Adds GetBusinessTime to the system-service contract for business services.
 */
using System;

namespace Obvetor.ObraTix.Services.Facade
{
    public interface IGenericBusinessService<IServicesFactoryType> : IGenericSystemService<IServicesFactoryType> where IServicesFactoryType : ISharedServicesFactory
    {
        DateTime GetBusinessTime();
    }

}
