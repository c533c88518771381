/*
 * Persistent entity that marks a contact object as disabled and may link it to a person contact
 * and an institution contact. Each of the three links has a saved, change-tracked id and a cached
 * ContactObject filled by reading the record with that id. The disabled link has a non-nullable
 * id, while the person and institution ids are nullable. The disabled contact object points back
 * to this record through its ContactObjectDisabled property, so cloning clears and restores that
 * back-reference around the copy. The person and institution objects are copied directly.
 */
namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    using Obvetor.ObraTix.Model.Abstract;
    using System;

    public class ContactObjectDisabled : StandardPersistentEntity
    {
        private ContactObject disabledContactObject;
        private long disabledContactObjectId;
        private ContactObject institutionContactObject;
        private System.Nullable<long> institutionContactObjectId;
        private ContactObject personContactObject;
        private System.Nullable<long> personContactObjectId;

        protected override object InternalClone(bool readOnly)
        {
            ContactObjectDisabled res = new ContactObjectDisabled();
            base.CloneEntity(res, readOnly);
            res.personContactObjectId = this.personContactObjectId;
            // The person and institution objects are deep-copied only when cached, and no
            // back-reference is cleared for them.
            if (this.IsPersonContactObjectSet())
            {
                if (readOnly)
                {
                    res.personContactObject = (ContactObject) this.personContactObject.CloneReadOnly();
                }
                else
                {
                    res.personContactObject = (ContactObject) this.personContactObject.Clone();
                }
            }
            res.institutionContactObjectId = this.institutionContactObjectId;
            if (this.IsInstitutionContactObjectSet())
            {
                if (readOnly)
                {
                    res.institutionContactObject = (ContactObject) this.institutionContactObject.CloneReadOnly();
                }
                else
                {
                    res.institutionContactObject = (ContactObject) this.institutionContactObject.Clone();
                }
            }
            res.disabledContactObjectId = this.disabledContactObjectId;
            if (this.IsDisabledContactObjectSet())
            {
                // The disabled contact refers back to this record, so the link is cleared before
                // cloning it. Its copy is then made without reaching back into this entity, and is
                // afterwards pointed at the new record.
                this.disabledContactObject.ContactObjectDisabled = null;
                if (readOnly)
                {
                    ContactObject disabledContactObjectCopy = (ContactObject) this.disabledContactObject.CloneReadOnly();
                    // Gives the copied contact the new record as its owner, mirroring the original
                    // pair.
                    disabledContactObjectCopy.ContactObjectDisabled = res;
                    res.disabledContactObject = disabledContactObjectCopy;
                }
                else
                {
                    ContactObject disabledContactObjectCopy = (ContactObject) this.disabledContactObject.Clone();
                    disabledContactObjectCopy.ContactObjectDisabled = res;
                    res.disabledContactObject = disabledContactObjectCopy;
                }
                // Restores the original contact's back-reference once its copy is made.
                this.disabledContactObject.ContactObjectDisabled = this;
            }
            return res;
        }

        public bool IsDisabledContactObjectSet() => 
            (this.disabledContactObject != null);

        public bool IsInstitutionContactObjectSet() => 
            (this.institutionContactObject != null);

        public bool IsPersonContactObjectSet() => 
            (this.personContactObject != null);

        public override string GetDBTableName() => 
            "SWD_PD_DISABLED";

        public ContactObject DisabledContactObject
        {
            get
            {
                // DisabledContactObjectId is a plain long, so a read is tried for whatever value
                // it holds. If Read fails, the property is null and the next access tries again.
                if ((this.disabledContactObject == null) || ((this.disabledContactObject != null) && !this.disabledContactObject.Id.Equals(this.disabledContactObjectId)))
                {
                    this.disabledContactObject = new ContactObject();
                    this.disabledContactObject.Id = this.disabledContactObjectId;
                    if (!this.disabledContactObject.Read())
                    {
                        this.disabledContactObject = null;
                    }
                }
                return this.disabledContactObject;
            }
            set
            {
                // Only a contact whose Id equals DisabledContactObjectId, or null, may be cached;
                // a mismatch throws ArgumentException.
                if ((value != null) && (value.Id != this.disabledContactObjectId))
                {
                    throw new ArgumentException("Ustawiany obiekt DisabledContactObject ma inny Id niż zapisany!", "DisabledContactObject");
                }
                this.disabledContactObject = value;
            }
        }

        public long DisabledContactObjectId
        {
            get => 
                this.disabledContactObjectId;
            set
            {
                base.SetChanged(this.disabledContactObjectId, value);
                this.disabledContactObjectId = value;
            }
        }

        public ContactObject InstitutionContactObject
        {
            get
            {
                // With no id, the cache is cleared on read, so a previously cached contact is not
                // returned after the id is set to null.
                if (!this.institutionContactObjectId.HasValue)
                {
                    this.institutionContactObject = null;
                }
                else if ((this.institutionContactObject == null) || ((this.institutionContactObject != null) && !this.institutionContactObject.Id.Equals(this.institutionContactObjectId.Value)))
                {
                    // The id has a value but the cache is empty or belongs to another id, so the
                    // contact is read afresh. For example, id 12 with a cached contact of Id 10
                    // loads contact 12.
                    this.institutionContactObject = new ContactObject();
                    this.institutionContactObject.Id = this.institutionContactObjectId.Value;
                    if (!this.institutionContactObject.Read())
                    {
                        this.institutionContactObject = null;
                    }
                }
                return this.institutionContactObject;
            }
            set
            {
                // While the id is null, any non-null contact is refused, because there is nothing
                // to match it against.
                if ((value != null) && (!this.institutionContactObjectId.HasValue || (value.Id != this.institutionContactObjectId.Value)))
                {
                    throw new ArgumentException("Ustawiany obiekt InstitutionContactObject ma inny Id niż zapisany!", "InstitutionContactObject");
                }
                this.institutionContactObject = value;
            }
        }

        public System.Nullable<long> InstitutionContactObjectId
        {
            get => 
                this.institutionContactObjectId;
            set
            {
                // Setting the id leaves the cached object in place. The getter detects the change
                // by comparing Ids on the next read.
                base.SetChanged(this.institutionContactObjectId, value);
                this.institutionContactObjectId = value;
            }
        }

        public ContactObject PersonContactObject
        {
            get
            {
                // Follows the same optional-link rules as InstitutionContactObject, driven by
                // PersonContactObjectId.
                if (!this.personContactObjectId.HasValue)
                {
                    this.personContactObject = null;
                }
                else if ((this.personContactObject == null) || ((this.personContactObject != null) && !this.personContactObject.Id.Equals(this.personContactObjectId.Value)))
                {
                    this.personContactObject = new ContactObject();
                    this.personContactObject.Id = this.personContactObjectId.Value;
                    if (!this.personContactObject.Read())
                    {
                        this.personContactObject = null;
                    }
                }
                return this.personContactObject;
            }
            set
            {
                if ((value != null) && (!this.personContactObjectId.HasValue || (value.Id != this.personContactObjectId.Value)))
                {
                    throw new ArgumentException("Ustawiany obiekt PersonContactObject ma inny Id niż zapisany!", "PersonContactObject");
                }
                this.personContactObject = value;
            }
        }

        public System.Nullable<long> PersonContactObjectId
        {
            get => 
                this.personContactObjectId;
            set
            {
                base.SetChanged(this.personContactObjectId, value);
                this.personContactObjectId = value;
            }
        }
    }
}
