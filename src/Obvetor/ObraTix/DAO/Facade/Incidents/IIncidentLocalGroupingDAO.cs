using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the local groupings of an incident.
    /// </summary>
    public interface IIncidentLocalGroupingDAO : IGenericDAO<IncidentLocalGrouping>, System.ICloneable
    {
    }
}
