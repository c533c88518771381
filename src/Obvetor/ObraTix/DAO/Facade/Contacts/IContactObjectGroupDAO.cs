/*
 * Adds to generic group CRUD the reads of a group's membership link records and of its member
 * contact objects.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Contacts;
namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
  public interface IContactObjectGroupDAO : IGenericDAO<ContactObjectGroup>, IBaseDAO
  {
    List<ContactObject2ContactObjectGroup> GetContactObject2ContactObjectGroupList(ContactObjectGroup contactObjectGroup);
    List<ContactObject> GetContactObjectList(ContactObjectGroup contactObjectGroup);
  }
}
