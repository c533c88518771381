/*
 * Links a KOG element to a contact object, with an optional responsibility type id and a free-text
 * responsibility type. The KOG element and the responsibility dictionary value are looked up by id
 * on each access. The contact object is read lazily and cached, and the getter and setter keep
 * that cache in step with contactObjectId. InternalClone copies the ids and the text, and clones
 * the cached contact object only if one is held.
 */
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.Model.Entities.KOG
{
    public class KOG2ResponsibleObject : Abstract.StandardPersistentEntity
    {
        private long kogId;
        private long contactObjectId;
        /// <summary>
        /// Cache behind ResponsibleObject. It is null when nothing has been read yet, when a read
        /// failed, or after null was assigned.
        /// </summary>
        private ContactObject responsibleObject;
        private long? responsibilityTypeId;
        private string responsibilityType;

        public long KogId
        {
            set
            {
                this.SetChanged(this.kogId, value);
                this.kogId = value;
            }
            get
            {
                return kogId;
            }
        }

        public KOGElement KOGElement
        {
            get
            {
                return DataFramework.KOGDictionaryFramework.GetKOGElementById(kogId);
            }
        }

        public long ContactObjectId
        {
            set
            {
                this.SetChanged(this.contactObjectId, value);
                this.contactObjectId = value;
            }
            get
            {
                return contactObjectId;
            }
        }

        public ContactObject ResponsibleObject
        {
            get
            {
                // Reads when nothing is cached or the cached Id no longer matches. For example,
                // after ContactObjectId changes from 5 to 7, the next get reads record 7. If Read
                // returns false the cache stays null, so each later get tries again.
                if ((responsibleObject == null) || ((responsibleObject != null) && !responsibleObject.Id.Equals(contactObjectId)))
                {
                    responsibleObject = new ContactObject();
                    responsibleObject.Id = contactObjectId;
                    if (!responsibleObject.Read())
                    {
                        responsibleObject = null;
                    }
                }

                return responsibleObject;
            }
            set
            {
                // Null is accepted and empties the cache. A non-null object must already carry the
                // Id held in ContactObjectId, otherwise an ArgumentException is thrown.
                if ((value != null) && (value.Id != contactObjectId))
                {
                    throw new System.ArgumentException("Ustawiany obiekt ResponsibleObject ma inny Id niż zapisany!", "ResponsibleObject");
                }
                responsibleObject = value;
            }
        }

        public long? ResponsibilityTypeId
        {
            set
            {
                this.SetChanged(this.responsibilityTypeId, value);
                this.responsibilityTypeId = value;
            }
            get
            {
                return responsibilityTypeId;
            }
        }

        public AbstractSimpleDictionaryValue Responsibility
        {
            get
            {
                // Without a type id there is nothing to look up, so null is returned without
                // querying the dictionary.
                if (responsibilityTypeId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById(responsibilityTypeId.Value);
                else
                    return null;
            }
        }

        public string ResponsibilityType
        {
            set
            {
                this.SetChanged(this.responsibilityType, value);
                this.responsibilityType = value;
            }
            get
            {
                return responsibilityType;
            }
        }

        /// <summary>
        /// Tests only the cache and never triggers a Read, unlike ResponsibleObject.
        /// </summary>
        public bool IsResponsibleObjectSet()
        {
            return this.responsibleObject != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_GEO_KOG_2_PD_CONTACT_OBJ";
        }

        protected override object InternalClone(bool readOnly )
        {
            KOG2ResponsibleObject kog2res = new KOG2ResponsibleObject();
            CloneEntity(kog2res, readOnly);
            kog2res.kogId = kogId;
            kog2res.contactObjectId = contactObjectId;

            // A cached contact object is cloned with the same read-only choice as this entity. If
            // none was loaded, the clone starts without one and reads it lazily by the copied id.
            if (IsResponsibleObjectSet())
            {
                if (readOnly)
                {
                    kog2res.responsibleObject = (ContactObject)responsibleObject.CloneReadOnly();
                }
                else
                {
                    kog2res.responsibleObject = (ContactObject)responsibleObject.Clone();
                }
            }
            kog2res.responsibilityTypeId = responsibilityTypeId;
            kog2res.responsibilityType = responsibilityType;
            return kog2res;
        }
    }
}
