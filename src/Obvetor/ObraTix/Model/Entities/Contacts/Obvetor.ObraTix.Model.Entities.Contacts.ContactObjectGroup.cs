/*
 * Persistent entity for a named contact group with an SMS flag and two lazily loaded lists: link
 * rows between contacts and groups, and the group's contacts themselves. Each list comes from the
 * entity's DAO on first access and stays cached until it is replaced through its setter. Cloning
 * copies the name and flag and deep-copies the link rows, if loaded, pointing each copy at the new
 * group. The contact list is not copied, so a clone starts with it unset.
 */
namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    using Obvetor.ObraTix.DAO.Facade.Contacts;
    using Obvetor.ObraTix.Model.Abstract;
    using System.Collections.Generic;

    public class ContactObjectGroup : StandardPersistentEntity
    {
        private List<ContactObject2ContactObjectGroup> contactObject2ContactObjectGroupList;
        private List<ContactObject> contactObjectList;
        private string name;
        private bool sendSms;

        protected override object InternalClone(bool readOnly)
        {
            ContactObjectGroup res = new ContactObjectGroup();
            base.CloneEntity(res, readOnly);
            res.name = this.name;
            res.sendSms = this.sendSms;
            // Link rows are cloned only when already loaded, so cloning does not reach the DAO.
            if (this.IsContactObject2ContactObjectGroupListSet())
            {
                res.contactObject2ContactObjectGroupList = new List<ContactObject2ContactObjectGroup>();
                foreach (ContactObject2ContactObjectGroup contactObject2ContactObjectGroupItem in this.contactObject2ContactObjectGroupList)
                {
                    // Detaches the row from this group while it is cloned, so that the copy is
                    // made without the link back to this group. The copy is then attached to the
                    // new group.
                    contactObject2ContactObjectGroupItem.ContactObjectGroup = null;
                    if (readOnly)
                    {
                        ContactObject2ContactObjectGroup contactObject2ContactObjectGroupItemCopy = (ContactObject2ContactObjectGroup) contactObject2ContactObjectGroupItem.CloneReadOnly();
                        contactObject2ContactObjectGroupItemCopy.ContactObjectGroup = res;
                        res.contactObject2ContactObjectGroupList.Add(contactObject2ContactObjectGroupItemCopy);
                    }
                    else
                    {
                        ContactObject2ContactObjectGroup contactObject2ContactObjectGroupItemCopy = (ContactObject2ContactObjectGroup) contactObject2ContactObjectGroupItem.Clone();
                        contactObject2ContactObjectGroupItemCopy.ContactObjectGroup = res;
                        res.contactObject2ContactObjectGroupList.Add(contactObject2ContactObjectGroupItemCopy);
                    }
                    // Re-links the original row, so this group's list is left as it was.
                    contactObject2ContactObjectGroupItem.ContactObjectGroup = this;
                }
            }
            return res;
        }

        public bool IsContactObject2ContactObjectGroupListSet() => 
            (this.contactObject2ContactObjectGroupList != null);

        /// <summary>
        /// InternalClone never copies contactObjectList, so this is false on a fresh clone until
        /// ContactObjectList is read or set.
        /// </summary>
        public bool IsContactObjectListSet() => 
            (this.contactObjectList != null);

        public override string GetDBTableName() => 
            "SWD_PD_CONTACT_OBJ_GROUPS";

        public List<ContactObject2ContactObjectGroup> ContactObject2ContactObjectGroupList
        {
            get
            {
                if (this.contactObject2ContactObjectGroupList == null)
                {
                    // Loaded once from the DAO and cached. Setting the list to null through the
                    // setter forces a reload.
                    this.contactObject2ContactObjectGroupList = ((IContactObjectGroupDAO) this.DAO).GetContactObject2ContactObjectGroupList(this);
                }
                return this.contactObject2ContactObjectGroupList;
            }
            set
            {
                this.contactObject2ContactObjectGroupList = value;
            }
        }

        public List<ContactObject> ContactObjectList
        {
            get
            {
                if (this.contactObjectList == null)
                {
                    // Loaded separately from the link rows, with its own DAO call.
                    this.contactObjectList = ((IContactObjectGroupDAO) this.DAO).GetContactObjectList(this);
                }
                return this.contactObjectList;
            }
            set
            {
                // Neither list setter calls SetChanged; they only replace the cached list.
                this.contactObjectList = value;
            }
        }

        public string Name
        {
            get => 
                this.name;
            set
            {
                base.SetChanged(this.name, value);
                this.name = value;
            }
        }

        public bool SendSms
        {
            get => 
                this.sendSms;
            set
            {
                base.SetChanged(this.sendSms, value);
                this.sendSms = value;
            }
        }
    }
}
