using Obvetor.ObraTix.Model.Entities.Msg;

namespace Obvetor.ObraTix.DAO.Facade.Msg
{
    /// <summary>
    /// DAO for message templates.
    /// </summary>
    public interface IMsgTemplateDAO : IGenericDAO<MsgTemplate>, System.ICloneable
    {
    }
}
