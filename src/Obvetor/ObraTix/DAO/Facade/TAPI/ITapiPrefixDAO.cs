using Obvetor.ObraTix.Model.Entities.TAPI;

namespace Obvetor.ObraTix.DAO.Facade.TAPI
{
    /// <summary>
    /// DAO for telephone number prefixes.
    /// </summary>
    public interface ITapiPrefixDAO : IGenericDAO<TapiPrefix>, System.ICloneable
    {
    }
}
