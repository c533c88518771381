/*
 * Assigns one contact object to a special group held in the generic dictionary. The group is
 * looked up by SpecialGroupId on every read. The contact object is cached and reloaded whenever
 * its Id no longer matches ContactObjectId. Cloning also clones a cached contact object and points
 * that clone's ContactObject2SpecialGroup link at the new entity.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    public class ContactObject2SpecialGroup:StandardPersistentEntity
    {
        private long specialGroupId;
        /// <summary>
        /// klucz do fwk
        /// </summary>
        public long SpecialGroupId
        {
            get
            {
                return this.specialGroupId;
            }
            set
            {
                // SetChanged is given the old value, so it has to run before the field is
                // overwritten.
                SetChanged (this.specialGroupId, value);
                this.specialGroupId = value;
            }
        }

        public AbstractSimpleDictionaryValue SpecialGroup
        {
            get
            {
                // Not cached, so the result follows SpecialGroupId immediately.
                return DataFramework.GenericDictionaryFramework.GetValueById(this.specialGroupId);
            }
        }

        private long contactObjectId;

        public long ContactObjectId
        {
            get
            {
                return this.contactObjectId;
            }
            set
            {
                SetChanged (this.contactObjectId, value);
                this.contactObjectId = value;
            }
        }

        private ContactObject contactObject;

        public ContactObject ContactObject
        {
            get
            {
                // lazy
                if (this.contactObject == null || (this.contactObject != null && !this.contactObject.Id.Equals (this.contactObjectId)))
                {
                    // Runs when nothing is cached or the cached Id differs from ContactObjectId,
                    // for example after ContactObjectId changes from 4 to 9. If Read fails, null
                    // is returned and the next call reads again.
                    this.contactObject = new ContactObject ();
                    this.contactObject.Id = this.contactObjectId;

                    if (!this.contactObject.Read ())
                    {
                        this.contactObject = null;
                    }
                }

                return this.contactObject;
            }
            set
            {
                if (value != null)
                {
                    // Set ContactObjectId first; an object with any other Id throws, and null just
                    // clears the cache.
                    if (value.Id != this.contactObjectId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");
                    }
                }

                this.contactObject = value;
            }
        }

        // -------------------

        public bool IsContactObjectSet ()
        {
            // True only when an object is cached; this does not read.
            return this.contactObject != null;
        }

        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_PD_CONTACTS_SPECIAL_GROUPS";
        }

        protected override object InternalClone (bool readOnly)
        {
            ContactObject2SpecialGroup obj = new ContactObject2SpecialGroup ();

            // Ids are assigned straight into fields, so the clone does not pass through
            // SetChanged.
            this.CloneEntity (obj, readOnly);

            obj.specialGroupId = this.specialGroupId;
            obj.contactObjectId = this.contactObjectId;

            if (this.IsContactObjectSet ())
            {
                // The contact object's link to this entity is cleared while it is cloned, so its
                // clone is taken without this entity attached. The clone's link is then set to
                // obj. Afterwards the original's link is set to this, whatever it held before the
                // call.
                this.contactObject.ContactObject2SpecialGroup = null; //rozłączenie

                if (readOnly)
                {
                    ContactObject co = (ContactObject)this.contactObject.CloneReadOnly();
                    co.ContactObject2SpecialGroup = obj;
                    obj.contactObject = co;
                }
                else
                {
                    ContactObject co = (ContactObject)this.contactObject.Clone();
                    co.ContactObject2SpecialGroup = obj;
                    obj.contactObject = co;
                }

                this.contactObject.ContactObject2SpecialGroup = this; //przywrócenie
            }

            return obj;
        }
    }
}
