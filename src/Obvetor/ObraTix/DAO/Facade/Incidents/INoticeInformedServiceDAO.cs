using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the services informed about a notice.
    /// </summary>
    public interface INoticeInformedServiceDAO : IGenericDAO<NoticeInformedService>, System.ICloneable
    {
    }
}
