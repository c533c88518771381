/*
 * Links a contact object to a contact object group as one row of SWD_PD_CONT_OBJ_2_CONT_OBJ_GRP,
 * holding both ids. Each side is read lazily by its id and cached until that id changes, and
 * setters reject an object whose Id differs from the stored id. InternalClone copies both ids and
 * deep-clones only the sides already loaded, in read-only or writable form as requested.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    /// <summary>
    /// Obiekt ContactObject2ContactObjectGroup - informuje do jakich grup należy obiekt kontaktu.
    /// </summary>
    public class ContactObject2ContactObjectGroup : StandardPersistentEntity
    {
        #region private fields

        /// <summary>
        /// Id of the contact object; the ContactObject getter compares its cached object against
        /// it.
        /// </summary>
        private long contactObjectId;

        /// <summary>
        /// Id of the group; the ContactObjectGroup getter compares its cached object against it.
        /// </summary>
        private long contactObjectGroupId;

        #region Obiekty javowe

        private ContactObject contactObject;

        private ContactObjectGroup contactObjectGroup;

        #endregion

        #endregion // private fields

        #region properties

        public long ContactObjectGroupId
        {
            get { return contactObjectGroupId; }
            set
            {
                SetChanged(contactObjectGroupId, value);
                contactObjectGroupId = value;
            }
        }

        public long ContactObjectId
        {
            get { return contactObjectId; }
            set
            {
                SetChanged(contactObjectId, value);
                contactObjectId = value;
            }
        }

        public ContactObject ContactObject
        {
            get
            {
                // Reads again when nothing is cached or the cached Id differs from
                // contactObjectId. Unlike Contact, nothing is copied into a CloneOf entity here.
                if (contactObject == null || (contactObject != null && !contactObject.Id.Equals(contactObjectId)))
                {
                    contactObject = new ContactObject();
                    contactObject.Id = contactObjectId;

                    // A failed Read leaves null, so the next access tries the database again.
                    if (!contactObject.Read())
                        contactObject = null;
                }
                return contactObject;
            }
            set
            {
                // Null is allowed and clears the cache; a non-null object must carry the stored
                // contactObjectId.
                if (value != null && value.Id != contactObjectId)
                    throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");

                contactObject = value;
            }
        }

        public ContactObjectGroup ContactObjectGroup
        {
            get
            {
                // Same reload rule as ContactObject, keyed on contactObjectGroupId.
                if (contactObjectGroup == null || (contactObjectGroup != null && !contactObjectGroup.Id.Equals(contactObjectGroupId)))
                {
                    contactObjectGroup = new ContactObjectGroup();
                    contactObjectGroup.Id = contactObjectGroupId;

                    if (!contactObjectGroup.Read())
                        contactObjectGroup = null;
                }
                return contactObjectGroup;
            }
            set
            {
                // Null clears the cache; a non-null group must carry the stored
                // contactObjectGroupId.
                if (value != null && value.Id != contactObjectGroupId)
                    throw new ArgumentException("Ustawiany obiekt ContactObjectGroup ma inny Id niż zapisany!", "ContactObjectGroup");

                contactObjectGroup = value;
            }
        }

        #endregion // properties

        #region Overrides

        /// <summary>
        /// Określa czy uzupełniony jest obiekt ContactObject.
        /// </summary>
        public bool IsContactObjectSet()
        {
            // Checks the cached field only and never triggers a read.
            return contactObject != null;
        }

        /// <summary>
        /// Określa czy uzupełniony jest obiekt ContactObjectGroup.
        /// </summary>
        public bool IsContactObjectGroupSet()
        {
            return contactObjectGroup != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_PD_CONT_OBJ_2_CONT_OBJ_GRP";
        }

        protected override object InternalClone(bool readOnly)
        {
            var clone = new ContactObject2ContactObjectGroup();

            // Base entity state is copied before the two ids.
            CloneEntity(clone, readOnly);

            clone.contactObjectId = contactObjectId;
            clone.contactObjectGroupId = contactObjectGroupId;

            // Sides not yet loaded are left null on the clone and load lazily from the copied ids
            // when first accessed.
            if (IsContactObjectSet())
            {
                if (readOnly)
                    clone.contactObject = (ContactObject)contactObject.CloneReadOnly();
                else
                    clone.contactObject = (ContactObject)contactObject.Clone();
            }

            if (IsContactObjectGroupSet())
            {
                if (readOnly)
                    clone.contactObjectGroup = (ContactObjectGroup)contactObjectGroup.CloneReadOnly();
                else
                    clone.contactObjectGroup = (ContactObjectGroup)contactObjectGroup.Clone();
            }

            return clone;
        }

        #endregion
    }
}
