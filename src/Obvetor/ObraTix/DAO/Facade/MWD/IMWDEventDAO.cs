using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// DAO for MWD events.
    /// </summary>
    public interface IMWDEventDAO : IGenericDAO<MWDEvent>, System.ICloneable
    {
    }
}
