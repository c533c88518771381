using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the flags of an incident.
    /// </summary>
    public interface IIncidentFlagDAO : IGenericDAO<IncidentFlag>, System.ICloneable
    {
    }
}
