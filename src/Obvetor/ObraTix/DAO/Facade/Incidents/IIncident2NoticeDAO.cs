using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Facade.Incidents
{
    /// <summary>
    /// DAO for the links between an incident and a notice.
    /// </summary>
    public interface IIncident2NoticeDAO : IGenericDAO<Incident2Notice>, System.ICloneable
    {
    }
}
