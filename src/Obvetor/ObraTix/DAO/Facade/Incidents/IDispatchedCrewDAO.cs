using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the crews sent with a dispatch.
    /// </summary>
    public interface IDispatchedCrewDAO : IGenericDAO<DispatchedCrew>, System.ICloneable
    {
    }
}
