using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.DAO.Facade.Msg
{
    /// <summary>
    /// DAO for the recipients of a message.
    /// </summary>
    public interface IMsgMessageRecipientDAO : IGenericDAO<MsgMessageRecipient>, System.ICloneable
    {
    }
}
