/*
 * Links an institution contact object to a person contact object. The link carries an optional
 * function, stored both as a nullable dictionary id and as free text. Each side is held as an id
 * plus a cached ContactObject, which the getter reloads when its Id no longer matches the stored
 * id. The setters accept only objects whose Id equals that stored id. The function dictionary
 * value is fetched on every read. InternalClone copies the ids, both function fields and clones of
 * whichever side objects are cached.
 */
using System;

using Obvetor.ObraTix.Model.Abstract;

using Obvetor.ObraTix.Model.Abstract.Dictionaries;


namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    /// <summary>
    /// proxy k-d które łączy instytucję z podmiotem fizycznym
    /// np. ksiądz w kościele
    /// </summary>
    public class ContactObject2ContactObject : StandardPersistentEntity
    {
        private long institutionContactObjectId;

        public long InstitutionContactObjectId
        {
            get
            {
                return this.institutionContactObjectId;
            }
            set
            {
                // SetChanged is given the old value, so it runs before the field is overwritten.
                SetChanged (this.institutionContactObjectId, value);
                this.institutionContactObjectId = value;
            }
        }

        private ContactObject institutionContactObject;

        public ContactObject InstitutionContactObject
        {
            get
            {
                // lazy
                if (this.institutionContactObject == null || (this.institutionContactObject != null && !this.institutionContactObject.Id.Equals (this.institutionContactObjectId)))
                {
                    // Runs when nothing is cached or the cache belongs to an earlier id. For
                    // example, if the cached object has Id 5 and InstitutionContactObjectId is now
                    // 8, object 8 is read. If Read fails, null is returned and the next call reads
                    // again.
                    this.institutionContactObject = new ContactObject ();
                    this.institutionContactObject.Id = this.institutionContactObjectId;

                    if (!this.institutionContactObject.Read ())
                    {
                        this.institutionContactObject = null;
                    }
                }

                return this.institutionContactObject;
            }
            set
            {
                // Set InstitutionContactObjectId before assigning the object: an object whose Id
                // differs from the stored id throws. Null skips the check and clears the cache.
                if (value != null)
                {
                    if (value.Id != this.institutionContactObjectId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt InstitutionContactObject ma inny Id niż zapisany!", "InstitutionContactObject");
                    }
                }

                this.institutionContactObject = value;
            }
        }

        private long personContactObjectId;

        public long PersonContactObjectId
        {
            get
            {
                return this.personContactObjectId;
            }
            set
            {
                SetChanged (this.personContactObjectId, value);
                this.personContactObjectId = value;
            }
        }

        private ContactObject personContactObject;

        public ContactObject PersonContactObject
        {
            get
            {
                // lazy
                if (this.personContactObject == null || (this.personContactObject != null && !this.personContactObject.Id.Equals (this.personContactObjectId)))
                {
                    // The same reload rule as the institution side, with its own cache, so the two
                    // sides load independently.
                    this.personContactObject = new ContactObject ();
                    this.personContactObject.Id = this.personContactObjectId;

                    if (!this.personContactObject.Read ())
                    {
                        this.personContactObject = null;
                    }
                }

                return this.personContactObject;
            }
            set
            {
                // Same order as the institution side: PersonContactObjectId first, then an object
                // with that Id, or null to clear the cache.
                if (value != null)
                {
                    if (value.Id != this.personContactObjectId)
                    {
                        throw new ArgumentException ("Ustawiany obiekt PersonContactObject ma inny Id niż zapisany!", "PersonContactObject");
                    }
                }

                this.personContactObject = value;
            }
        }
        
        private long? institutionFunctionId;
        public long? InstitutionFunctionId
        {
            get { return institutionFunctionId; }
            set
            {
                SetChanged(this.institutionFunctionId, value);
                this.institutionFunctionId = value;
            }
        }

        public AbstractSimpleDictionaryValue Function
        {
            get
            {
                // For example, a null InstitutionFunctionId returns null without touching the
                // dictionary, while 12 returns GetValueById(12), fetched anew on each read.
                if (this.institutionFunctionId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById(this.institutionFunctionId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Stored separately from InstitutionFunctionId; neither setter changes the other field.
        /// </summary>
        private string institutionFunction;
        public string InstitutionFunction
        {
            get { return institutionFunction; }
            set
            {
                SetChanged(this.institutionFunction, value);
                this.institutionFunction = value;
            }
        }

        // -------------------

        public bool IsInstitutionContactObjectSet ()
        {
            // Reports only whether an object is cached, without reading it.
            return this.institutionContactObject != null;
        }

        public bool IsPersonContactObjectSet ()
        {
            return this.personContactObject != null;
        }
        // -------------------

        public override string GetDBTableName ()
        {
            return "SWD_PD_CONT_OBJ_2_PD_CONT_OBJ";
        }

        protected override object InternalClone (bool readOnly)
        {
            // Ids and function fields are assigned directly, bypassing SetChanged. The readOnly
            // flag picks CloneReadOnly or Clone for each cached side.
            ContactObject2ContactObject obj = new ContactObject2ContactObject ();

            this.CloneEntity (obj, readOnly);

            obj.institutionContactObjectId = this.institutionContactObjectId;

            if (this.IsInstitutionContactObjectSet ())
            {
                if (readOnly)
                {
                    obj.institutionContactObject = (ContactObject) this.institutionContactObject.CloneReadOnly ();
                }
                else
                {
                    obj.institutionContactObject = (ContactObject) this.institutionContactObject.Clone ();
                }
            }

            // The person side is handled independently, so a clone can carry one cached side and
            // not the other.
            obj.personContactObjectId = this.personContactObjectId;

            if (this.IsPersonContactObjectSet ())
            {
                if (readOnly)
                {
                    obj.personContactObject = (ContactObject) this.personContactObject.CloneReadOnly ();
                }
                else
                {
                    obj.personContactObject = (ContactObject) this.personContactObject.Clone ();
                }
            }
            obj.institutionFunctionId = this.institutionFunctionId;
            obj.institutionFunction = this.institutionFunction;

            return obj;
        }
    }
}
