using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the diary entries of an incident.
    /// </summary>
    public interface IIncidentDiaryDAO : IGenericDAO<IncidentDiary>, System.ICloneable
    {
    }
}
