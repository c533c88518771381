using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the recordings made while a notice was taken.
    /// </summary>
    public interface INoticeRecordingDAO : IGenericDAO<NoticeRecording>, System.ICloneable
    {
    }
}
