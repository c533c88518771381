/*
 * Adds to generic contact CRUD a lookup of the contact's KOG link.
 */
using Obvetor.ObraTix.Model.Entities.Contacts;
namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
  public interface IContactDAO : IGenericDAO<Contact>, IBaseDAO
  {
    Contact2KOG GetContact2KOG(Contact contact);
  }
}
