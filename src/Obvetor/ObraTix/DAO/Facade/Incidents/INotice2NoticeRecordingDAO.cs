using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the links between a notice and its recordings.
    /// </summary>
    public interface INotice2NoticeRecordingDAO : IGenericDAO<Notice2NoticeRecording>, System.ICloneable
    {
    }
}
