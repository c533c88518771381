using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
    /// <summary>
    /// DAO for the links between a contact and a KOG element.
    /// </summary>
    public interface IContact2KOGDAO : IGenericDAO<Contact2KOG>, System.ICloneable
    {
    }
}
