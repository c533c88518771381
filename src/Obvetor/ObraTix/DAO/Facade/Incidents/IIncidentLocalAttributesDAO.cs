using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the local attributes of an incident.
    /// </summary>
    public interface IIncidentLocalAttributesDAO : IGenericDAO<IncidentLocalAttributes>, System.ICloneable
    {
    }
}
