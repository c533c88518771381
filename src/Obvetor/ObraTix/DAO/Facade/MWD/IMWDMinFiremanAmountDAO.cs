using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// DAO for the MWD minimum fireman amounts.
    /// </summary>
    public interface IMWDMinFiremanAmountDAO : IGenericDAO<MWDMinFiremanAmount>, System.ICloneable
    {
    }
}
