using Obvetor.ObraTix.Model.Entities.SMS;

namespace Obvetor.ObraTix.DAO.Facade.SMS
{
    /// <summary>
    /// DAO for SMS templates.
    /// </summary>
    public interface ISMSTemplateDAO : IGenericDAO<SMSTemplate>, System.ICloneable
    {
    }
}
