using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// DAO for the parameters of an MWD flag entry.
    /// </summary>
    public interface IMWDFlagEntryParamsDAO : IGenericDAO<MWDFlagEntryParams>, System.ICloneable
    {
    }
}
