/*
 * Ties an OU to a contact object by id and deletes the address and that contact object together.
 * Both ids start at -1, which the ContactObject getter treats as not yet linked: it then builds a
 * fresh contact object, named after the OU when one is found. The getter caches the object and
 * rebuilds it whenever the cached Id no longer matches contactObjectId. The two
 * DeleteWithContactObject overloads check the entity state, hand the deletion to the address DAO,
 * and then either mark the entity deleted or reload it.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Exceptions;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitAddress : StandardPersistentEntity
    {
        private long ouId = -1;

        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        private long contactObjectId = -1;
        public long ContactObjectId
        {
            get { return contactObjectId; }
            set { SetChanged(contactObjectId, value); contactObjectId = value; }
        }

        public OrganizationUnit OU
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(ouId);
            }
        }

        private ContactObject contactObject;
        public ContactObject ContactObject
        {
            get
            {
                // Rebuilds when nothing is cached or the cache is stale. For example, if Id 7 is
                // cached and contactObjectId is then set to 9, a new object is created and read
                // for 9.
                if (contactObject == null || (contactObject != null && !contactObject.Id.Equals(contactObjectId)))
                {
                    contactObject = new ContactObject();
                    // An existing id must load from storage. If Read reports false, the getter
                    // throws instead of returning an empty object.
                    if (contactObjectId != -1)
                    {
                        contactObject.Id = contactObjectId;
                        if (!contactObject.Read())
                            throw new ArgumentException("Nie znaleziono obiektu kontaktowego zgodnego z contactObjectId", "ContactObjectId");
                    }
                    else if (this.OU != null)
                    {
                        // With no id yet but a known OU, the new contact object gets the
                        // institution kind and the OU's name.
                        contactObject.Name = this.OU.Name;
                        contactObject.ContactObjectKind = ContactObjectKinds.Institution;
                        // Without this step, the cache check above would find that the Ids differ
                        // on the next get and would discard the new object.
                        this.ContactObjectId = contactObject.Id; // przypisz identyfikator obiektu kontaktowego do OrganizationUnitAddress
                    }
                    else
                        this.ContactObjectId = contactObject.Id; // przypisz identyfikator obiektu kontaktowego do OrganizationUnitAddress
                }
                return contactObject;
            }
            set
            {
                // Only null or an object whose Id equals contactObjectId is accepted. Null clears
                // the cache, so the next get reloads or rebuilds the object.
                if (value != null && value.Id != contactObjectId)
                    throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");
	            contactObject = value;
            }
        }

        /// <summary>
        /// Deletes the address with its contact object through this.DAO, which must implement
        /// IOrganizationUnitAddressDAO. New, deleted, cloned and active-transfer entities are
        /// refused, each with its own exception.
        /// </summary>
        public bool DeleteWithContactObject()
        {
            switch (this.State)
            {
                case EntityState.esNew: throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
                case EntityState.esDeleted: throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
                case EntityState.esCloned: throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
                case EntityState.esActiveTransfer: throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
                default:
                    {
                        try
                        {
                            bool returnValue = (this.DAO as IOrganizationUnitAddressDAO).DeleteWithContactObject(this);
                            // A false result clears the Deleted flag, so the entity is not left
                            // marked as deleted.
                            if (returnValue) SetState(EntityState.esDeleted);
                            else this.Deleted = false;
                            return returnValue;
                        }
                        catch
                        {
                            // After a failed DAO call, the entity's values are reloaded through
                            // Read and then the original exception is rethrown.
                            this.Read();
                            throw;
                        }

                    }
            }
        }

        /// <summary>
        /// Same state checks and outcome as the parameterless overload, but the DAO runs the
        /// deletion within the caller's transaction.
        /// </summary>
        public bool DeleteWithContactObject(IDbTransaction transaction)
        {
            switch (this.State)
            {
                case EntityState.esNew: throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
                case EntityState.esDeleted: throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
                case EntityState.esCloned: throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
                case EntityState.esActiveTransfer: throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
                default:
                    {
                        try
                        {
                            bool returnValue = (this.DAO as IOrganizationUnitAddressDAO).DeleteWithContactObject(this, transaction);
                            if (returnValue) SetState(EntityState.esDeleted);
                            else this.Deleted = false;
                            return returnValue;
                        }
                        catch
                        {
                            this.Read();
                            throw;
                        }

                    }
            }
        }

        /// <summary>
        /// Reports whether a contact object is cached, without calling the getter, which could load
        /// or create one.
        /// </summary>
        public bool IsContactObjectSet()
        {
            return contactObject != null;
        }

        override public string GetDBTableName()
        {
            return "SWD_OU_ADDRESS";
        }

        /// <summary>
        /// A cached contact object is cloned too, read-only or not to match the flag, so the copy
        /// doesn't share it with the original.
        /// </summary>
        override protected object InternalClone(bool readOnly)
        {
            OrganizationUnitAddress entity = new OrganizationUnitAddress();
            this.CloneEntity(entity, readOnly);
            entity.ouId = this.ouId;
            entity.contactObjectId = this.contactObjectId;
            if (this.IsContactObjectSet())
                if (readOnly)
                    entity.contactObject = (ContactObject)this.contactObject.CloneReadOnly();
                else
                    entity.contactObject = (ContactObject)this.contactObject.Clone();
            return entity;
        }
    }
}
