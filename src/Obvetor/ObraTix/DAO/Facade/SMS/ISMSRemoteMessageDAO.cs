using Obvetor.ObraTix.Model.Entities.SMS;

namespace Obvetor.ObraTix.DAO.Facade.SMS
{
    /// <summary>
    /// DAO for SMS messages from remote sources.
    /// </summary>
    public interface ISMSRemoteMessageDAO : IGenericDAO<SMSRemoteMessage>, System.ICloneable
    {
    }
}
