/*
 * Provides data access for contact objects on top of generic CRUD. It reads single related records
 * (MPK, disabled state, special group), group and contact lists, and links to other contact
 * objects. It also checks whether deletion is allowed, reads by BSIS id, and saves or updates
 * after deletion.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Model.Entities.DDDSO;
using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
  public interface IContactObjectDAO : IGenericDAO<ContactObject>, IBaseDAO
  {
    #region Gets
    ContactObjectMPK GetContactObjectMPK(ContactObject contactObject);
    ContactObjectDisabled GetContactObjectDisabled(ContactObject contactObject);
    ContactObject2SpecialGroup GetContactObject2SpecialGroup(ContactObject contactObject);
    /// <summary>
    /// The link records and the groups they join are read separately; the same pairing holds for
    /// ContactObject2ContactObject and ContactObject.
    /// </summary>
    List<ContactObject2ContactObjectGroup> GetContactObject2ContactObjectGroupList(ContactObject contactObject);
    List<ContactObjectGroup> GetContactObjectGroupList(ContactObject contactObject);
    List<Contact> GetContactList(ContactObject contactObject);
    List<ContactObject2ContactObject> GetContactObject2ContactObjectList(ContactObject contactObject);
    List<ContactObject> GetContactObjectList(ContactObject contactObject);
    /// <summary>
    /// The bool answers the question, and the out reason carries accompanying text.
    /// </summary>
    bool CanDeleteContactObject(ContactObject contactObject, out string reason);
    /// <summary>
    /// Like IGenericDAO.Read, it fills the object passed in and reports success as a bool.
    /// </summary>
    bool ReadByBsisId(ContactObject o);
    /// <summary>
    /// Both post-deletion steps here take a transaction, unlike SaveNetAfterDeletion on
    /// IBSISBaseDAO.
    /// </summary>
    bool SaveNetAfterDeletion(ContactObject o, IDbTransaction transaction);
    bool UpdateNetAfterDeletion(ContactObject o, IDbTransaction transaction);
    #endregion
  }
}
