/*
 * Persistent entity holding extra details for one contact object: a work system, a responsibility
 * range, additional information and a country code id. It and its ContactObject point at each
 * other. The contact is cached by reading the record with ContactObjectId, and after a successful
 * read the getter sets the contact's ContactObjectMPK back to this entity. Cloning clears that
 * back-reference while copying the contact, links the copy to the new entity, and restores the
 * original afterwards. CountryCode is looked up through AdmDictionaryFramework on each access.
 */
namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Entities.Dictionaries;
    using static Obvetor.ObraTix.DataFramework;
    using System;

    public class ContactObjectMPK : StandardPersistentEntity
    {
        private string additionalInformation;
        private ContactObject contactObject;
        private long contactObjectId;
        private long countryCodeId;
        private string responsibilityRange;
        private string workSystem;

        protected override object InternalClone(bool readOnly)
        {
            ContactObjectMPK res = new ContactObjectMPK();
            base.CloneEntity(res, readOnly);
            res.contactObjectId = this.contactObjectId;
            if (this.IsContactObjectSet())
            {
                // The back-reference is cleared so the contact's copy is made without a link into
                // this entity; the copy is then tied to res.
                this.contactObject.ContactObjectMPK = null;
                if (readOnly)
                {
                    ContactObject contactObjectCopy = (ContactObject) this.contactObject.CloneReadOnly();
                    contactObjectCopy.ContactObjectMPK = res;
                    res.contactObject = contactObjectCopy;
                }
                else
                {
                    ContactObject contactObjectCopy = (ContactObject) this.contactObject.Clone();
                    contactObjectCopy.ContactObjectMPK = res;
                    res.contactObject = contactObjectCopy;
                }
                // Restores the original pairing after copying.
                this.contactObject.ContactObjectMPK = this;
            }
            res.countryCodeId = this.countryCodeId;
            res.workSystem = this.workSystem;
            res.additionalInformation = this.additionalInformation;
            res.responsibilityRange = this.responsibilityRange;
            return res;
        }

        public bool IsContactObjectSet() => 
            (this.contactObject != null);

        public override string GetDBTableName() => 
            "SWD_PD_CONTACT_OBJECTS_MPK";

        public string AdditionalInformation
        {
            get => 
                this.additionalInformation;
            set
            {
                base.SetChanged(this.additionalInformation, value);
                this.additionalInformation = value;
            }
        }

        public ContactObject ContactObject
        {
            get
            {
                // Reads when nothing is cached or ContactObjectId no longer matches the cached
                // contact. A failed read leaves null, and the read is retried on the next access.
                if ((this.contactObject == null) || ((this.contactObject != null) && !this.contactObject.Id.Equals(this.contactObjectId)))
                {
                    this.contactObject = new ContactObject();
                    this.contactObject.Id = this.contactObjectId;
                    if (!this.contactObject.Read())
                    {
                        this.contactObject = null;
                    }
                    else
                    {
                        // Only the getter wires the back-reference. A contact given through the
                        // setter is cached as it is and keeps whatever ContactObjectMPK it already
                        // had.
                        this.contactObject.ContactObjectMPK = this;
                    }
                }
                return this.contactObject;
            }
            set
            {
                // Rejects a contact whose Id differs from ContactObjectId; for example, Id 40
                // against a stored 41 throws ArgumentException. Null clears the cache.
                if ((value != null) && (value.Id != this.contactObjectId))
                {
                    throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");
                }
                this.contactObject = value;
            }
        }

        public long ContactObjectId
        {
            get => 
                this.contactObjectId;
            set
            {
                base.SetChanged(this.contactObjectId, value);
                this.contactObjectId = value;
            }
        }

        /// <summary>
        /// Resolved from CountryCodeId through AdmDictionaryFramework on every access; nothing is
        /// stored.
        /// </summary>
        public ADM CountryCode =>
            AdmDictionaryFramework.GetADM(this.countryCodeId);

        public long CountryCodeId
        {
            get => 
                this.countryCodeId;
            set
            {
                base.SetChanged(this.countryCodeId, value);
                this.countryCodeId = value;
            }
        }

        public string ResponsibilityRange
        {
            get => 
                this.responsibilityRange;
            set
            {
                base.SetChanged(this.responsibilityRange, value);
                this.responsibilityRange = value;
            }
        }

        public string WorkSystem
        {
            get => 
                this.workSystem;
            set
            {
                base.SetChanged(this.workSystem, value);
                this.workSystem = value;
            }
        }
    }
}
