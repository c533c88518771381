using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISEquipment records.
    /// </summary>
    public interface IBSISEquipmentDAO : IBSISGenericDAO<BSISEquipment>, IGenericDAO<BSISEquipment>, IBaseDAO
    {
    }
}
