/*
 * Links one contact to one KOG element by storing both as numeric ids, plus the id of a
 * link-dictionary value. The contact is cached in a field and reloaded whenever its Id stops
 * matching ContactId. The KOG element and the dictionary value are looked up through DataFramework
 * on every read. InternalClone copies the ids and, when a contact is cached, a clone of it.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.KOG;

namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    public class Contact2KOG:StandardPersistentEntity
    {
        private long contactId;

        public long ContactId
        {
            get
            {
                return this.contactId;
            }
            set
            {
                // SetChanged is given the old value, so it has to run before the field is
                // overwritten.
                SetChanged (this.contactId, value);
                this.contactId = value;
            }
        }

        private Contact contact;

        public Contact Contact
        {
            get
            {
                // lazy
                if (this.contact == null || (this.contact != null && !this.contact.Id.Equals (this.contactId)))
                {
                    // Reached when nothing is cached or when the cache belongs to an earlier
                    // ContactId. For example, if the cached Id is 5 and ContactId was later set to
                    // 7, a new Contact with Id 7 is read. If Read fails, the getter returns null
                    // and tries again on the next call.
                    this.contact = new Contact ();
                    this.contact.Id = this.contactId;

                    if (!this.contact.Read ())
                    {
                        this.contact = null;
                    }
                }

                return this.contact;
            }
            set
            {
                // The object must already carry the stored Id, so set ContactId first: with
                // ContactId 5, assigning a contact with Id 7 throws. Null is accepted and simply
                // clears the cache. Only the id goes through SetChanged.
                if (value != null)
                {
                    if (value.Id != this.contactId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt Contact ma inny Id niż zapisany!", "Contact");
                    }
                }

                this.contact = value;
            }
        }

        private long kogId;

        public long KogId
        {
            get
            {
                return this.kogId;
            }
            set
            {
                SetChanged (this.kogId, value);
                this.kogId = value;
            }
        }

        public KOGElement KOGElement
        {
            get
            {
                // Not cached, so the result follows any change to KogId at once.
                return DataFramework.KOGDictionaryFramework.GetKOGElementById(this.kogId);
            }
        }

        private long kogLinkDictId;

        public long KogLinkDictId
        {
            get { return kogLinkDictId; }
            set
            {
                SetChanged(kogLinkDictId, value);
                kogLinkDictId = value;
            }
        }

        public Model.Abstract.Dictionaries.AbstractSimpleDictionaryValue KogLinkDict
        {
            get { return DataFramework.GenericDictionaryFramework.GetValueById(kogLinkDictId); }
        }


        // -------------------

        public bool IsContactSet ()
        {
            // True only when a contact object is cached, whatever ContactId holds; the check never
            // triggers a read.
            return this.contact != null;
        }

        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_PD_CONTACTS_2_KOG";
        }

        protected override object InternalClone (bool readOnly)
        {
            // Fields are assigned directly, so the clone does not go through SetChanged. The
            // readOnly flag picks CloneReadOnly or Clone for the cached contact.
            Contact2KOG obj = new Contact2KOG ();

            this.CloneEntity (obj, readOnly);

            obj.contactId = this.contactId;

            if (this.IsContactSet ())
            {
                if (readOnly)
                {
                    obj.contact = (Contact) this.contact.CloneReadOnly ();
                }
                else
                {
                    obj.contact = (Contact) this.contact.Clone ();
                }
            }

            obj.kogId = this.kogId;
            obj.kogLinkDictId = this.kogLinkDictId;

            return obj;
        }
    }
}
