using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
    /// <summary>
    /// DAO for the links between two contact objects.
    /// </summary>
    public interface IContactObject2ContactObjectDAO : IGenericDAO<ContactObject2ContactObject>, System.ICloneable
    {
    }
}
