using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.DAO.Facade.Msg
{
    /// <summary>
    /// DAO for messages (MsgBaseMessage and the message types derived from it).
    /// </summary>
    public interface IMsgMessageDAO : IGenericDAO<MsgBaseMessage>, System.ICloneable
    {
    }
}
