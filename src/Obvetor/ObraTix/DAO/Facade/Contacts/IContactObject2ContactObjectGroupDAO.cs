using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
    /// <summary>
    /// DAO for the membership of a contact object in a contact object group.
    /// </summary>
    public interface IContactObject2ContactObjectGroupDAO : IGenericDAO<ContactObject2ContactObjectGroup>, System.ICloneable
    {
    }
}
