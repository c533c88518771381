using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the events of a dispatch.
    /// </summary>
    public interface IDispatchEventDAO : IGenericDAO<DispatchEvent>, System.ICloneable
    {
    }
}
