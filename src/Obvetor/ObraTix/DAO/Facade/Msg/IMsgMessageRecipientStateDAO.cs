using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.DAO.Facade.Msg
{
    /// <summary>
    /// DAO for the states of a message recipient.
    /// </summary>
    public interface IMsgMessageRecipientStateDAO : IGenericDAO<MsgMessageRecipientState>, System.ICloneable
    {
    }
}
