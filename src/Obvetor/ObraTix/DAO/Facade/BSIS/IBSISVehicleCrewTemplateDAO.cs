using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISVehicleCrewTemplate records.
    /// </summary>
    public interface IBSISVehicleCrewTemplateDAO : IGenericDAO<BSISVehicleCrewTemplate>, IBaseDAO
    {
    }
}
