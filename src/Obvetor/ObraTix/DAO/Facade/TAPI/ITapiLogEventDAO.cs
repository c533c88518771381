using Obvetor.ObraTix.Model.Entities.TAPI;

namespace Obvetor.ObraTix.DAO.Facade.TAPI
{
    /// <summary>
    /// DAO for telephony log events.
    /// </summary>
    public interface ITapiLogEventDAO : IGenericDAO<TapiLogEvent>, System.ICloneable
    {
    }
}
