using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// DAO for the parameters of an MWD dispatch group entry.
    /// </summary>
    public interface IMWDDispatchGroupsEntryParamsDAO : IGenericDAO<MWDDispatchGroupsEntryParams>, System.ICloneable
    {
    }
}
