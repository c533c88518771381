using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
    /// <summary>
    /// DAO for the membership of a contact object in a special group.
    /// </summary>
    public interface IContactObject2SpecialGroupDAO : IGenericDAO<ContactObject2SpecialGroup>, System.ICloneable
    {
    }
}
