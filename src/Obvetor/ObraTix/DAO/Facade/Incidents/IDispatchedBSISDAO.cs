using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the BSIS elements sent with a dispatch.
    /// </summary>
    public interface IDispatchedBSISDAO : IGenericDAO<DispatchedBSIS>, System.ICloneable
    {
    }
}
