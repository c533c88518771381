using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the links between incidents.
    /// </summary>
    public interface IIncidentLinkDAO : IGenericDAO<IncidentLink>, System.ICloneable
    {
    }
}
