/*
 * Declares the reserves service contract: lists active reserves, either all of them or scoped to
 * an organization unit, and saves a Reserve together with a URILink.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Services.Facade.Reserves
{
    public interface IReservesService
        : IGenericBusinessService<ISharedServicesFactory>
    {
        List<Reserve> GetActiveReservesForAdministratorOU(long ouId);
        List<Reserve> GetActiveReserves();
        bool SaveReserveObject(Reserve obj, URILink link);
        List<Reserve> GetActiveReservesVisibleForOU(long ouId);
    }
}
