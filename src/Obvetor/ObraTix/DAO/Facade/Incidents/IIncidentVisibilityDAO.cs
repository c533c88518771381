using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the visibility of an incident to organization units.
    /// </summary>
    public interface IIncidentVisibilityDAO : IGenericDAO<IncidentVisibility>, System.ICloneable
    {
    }
}
