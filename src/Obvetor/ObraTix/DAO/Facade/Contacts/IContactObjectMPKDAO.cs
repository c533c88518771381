using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
    /// <summary>
    /// DAO for the MPK records of contact objects.
    /// </summary>
    public interface IContactObjectMPKDAO : IGenericDAO<ContactObjectMPK>, System.ICloneable
    {
    }
}
