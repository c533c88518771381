using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISVehicleCrew records.
    /// </summary>
    public interface IBSISVehicleCrewDAO : IGenericDAO<BSISVehicleCrew>, IBaseDAO
    {
    }
}
