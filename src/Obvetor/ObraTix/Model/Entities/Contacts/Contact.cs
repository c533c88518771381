/*
 * Holds one contact row of table SWD_PD_CONTACTS: its type and subtype ids, contact value, address
 * parts, coordinates and floor. Each setter passes the old and new value to SetChanged before it
 * overwrites the field. Related records are resolved on demand. The contact object is read by id
 * and cached until that id changes, the KOG link comes from the entity's DAO, and dictionary
 * values are looked up again on every access. When a related object is loaded on an entity whose
 * CloneOf is set, a copy is also stored in that source entity. InternalClone copies every field
 * and deep-clones only the related objects already loaded.
 */
using System;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.KOG;

using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.Contacts {
    /// <summary>
    /// Obiekt Contact - kontakt przypisany do obiektu kontaktowego.
    /// </summary>
    public class Contact : StandardPersistentEntity
    {
        #region private fields

        /// <summary>
        /// Id of the owning contact object; the ContactObject getter compares its cached object
        /// against this id and reloads when they differ.
        /// </summary>
        private long contactObjectId;

        /// <summary>
        /// Dictionary value id that Type resolves on every read, with no caching.
        /// </summary>
        private long typeId;

        private long subTypeId;

        /// <summary>
        /// Optional; CountryDialCode returns null while this has no value.
        /// </summary>
        private long? countryDialCodeId;

        private bool mainContact;

        private string contactValue;

        private string extraValue;

        private string description;

        private short displayOrder;

        /// <summary>
        /// Optional; ADMElement returns null while this has no value.
        /// </summary>
        private long? admElementId;

        private string postalCode;

        private string delegature;

        private string locality;

        private string subcity;

        private string street;

        private double longitude;

        private double latitude;

        private string buildingNumber;

        private string apartmentNumber;

        private string kogObjectName;

        private string floor;

        private short? floorLevel;

        #region Obiekty javowe

        /// <summary>
        /// Cache behind ContactObject; null means it has not been read yet or the last read failed.
        /// </summary>
        private ContactObject contactObject;

        /// <summary>
        /// Cache behind Contact2KOG; a null result from the DAO is not kept, so the DAO is asked
        /// again on the next access.
        /// </summary>
        private Contact2KOG contact2KOG;


        #endregion

        #endregion // private fields

        #region properties

        public string KOGObjectName
        {
            get { return kogObjectName; }
            set
            {
                // SetChanged receives the current field as the old value, so it must run before
                // the assignment; every setter below keeps this order.
                SetChanged(kogObjectName, value);
                kogObjectName = value;
            }
        }

        public string ApartmentNumber
        {
            get { return apartmentNumber; }
            set
            {
                SetChanged(apartmentNumber, value);
                apartmentNumber = value;
            }
        }

        public string BuildingNumber
        {
            get { return buildingNumber; }
            set
            {
                SetChanged(buildingNumber, value);
                buildingNumber = value;
            }
        }

        /// <summary>
        /// Builds "street building/apartment". For example, street "Long", building "12" and
        /// apartment "3" give "Long 12/3", and with no building the result is "Long /3".
        /// </summary>
        public string StreetWithNumbers
        {
            get
            {
                // Begins with the building number, so with no street and no apartment the result
                // is the raw buildingNumber, which may be null or empty.
                string result = buildingNumber;

                if (!string.IsNullOrEmpty(apartmentNumber))
                    result += "/" + apartmentNumber;

                if (!string.IsNullOrEmpty(street))
                {
                    // With nothing collected from the numbers, the street stands alone, which
                    // avoids a trailing space.
                    if (string.IsNullOrEmpty(result))
                        result = street;
                    else
                        result = string.Format("{0} {1}", street, result).Trim();
                }

                return result;
            }
        }

        public double Latitude
        {
            get { return latitude; }
            set
            {
                SetChanged(latitude, value);
                latitude = value;
            }
        }

        public double Longitude
        {
            get { return longitude; }
            set
            {
                SetChanged(longitude, value);
                longitude = value;
            }
        }

        /// <summary>
        /// Ulica bez numerów.
        /// </summary>
        public string Street
        {
            get { return street; }
            set
            {
                SetChanged(street, value);
                street = value;
            }
        }

        public string Delegature
        {
            get { return delegature;  }
            set
            {
                SetChanged(delegature, value);
                delegature = value;
            }
        }

        public string Locality
        {
            get { return locality; }
            set 
            { 
                SetChanged(locality, value);
                locality = value;
            }
        }

        /// <summary>
        /// Miejscowości wraz z delegaturą i dzielnicą. Bez ulic.
        /// </summary>
        public string FullLocality
        {
            get
            {
                // The suffix stays empty when neither delegature nor subcity is set, leaving just
                // the locality.
                string fullLocality = string.Empty;

                if (!string.IsNullOrEmpty(delegature) && !string.IsNullOrEmpty(subcity))
                {
                    fullLocality = " (" + delegature + "/" + subcity + ")";
                }
                else if (!string.IsNullOrEmpty(delegature))
                {
                    fullLocality = " (" + delegature + ")";
                }
                else if (!string.IsNullOrEmpty(subcity))
                {
                    fullLocality = " (" + subcity + ")";
                }

                // Locality "A" with delegature "D" and subcity "S" gives "A (D/S)". A null
                // locality concatenates as empty, giving " (D/S)" with a leading space.
                return locality + fullLocality;
            }
        }

        public string Subcity
        {
            get { return subcity; }
            set
            {
                SetChanged(subcity, value);
                subcity = value;
            }
        }

        public string PostalCode
        {
            get { return postalCode; }
            set
            {
                SetChanged(postalCode, value);
                postalCode = value;
            }
        }

        public long? AdmElementId
        {
            get { return admElementId; }
            set 
            {
                SetChanged(admElementId, value);
                admElementId = value; 
            }
        }

        public short DisplayOrder
        {
            get { return displayOrder; }
            set
            {
                SetChanged(displayOrder, value);
                displayOrder = value;
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                SetChanged(description, value);
                description = value;
            }
        }

        public string ContactValue
        {
            get { return contactValue; }
            set
            {
                SetChanged(contactValue, value);
                contactValue = value;
            }
        }

        public string ExtraValue
        {
            get { return extraValue; }
            set
            {
                SetChanged(extraValue, value);
                extraValue = value;
            }
        }

        public bool MainContact
        {
            get { return mainContact; }
            set
            {
                SetChanged(mainContact, value);
                mainContact = value;
            }
        }

        public short? FloorLevel
        {
            get { return floorLevel; }
            set
            {
                SetChanged(floorLevel, value);
                floorLevel = value;
            }
        }
        
        public string Floor
        {
            get { return floor; }
            set
            {
                SetChanged(floor, value);
                floor = value;
            }
        }

        public long SubTypeId
        {
            get { return subTypeId; }
            set
            {
                SetChanged(subTypeId, value);
                subTypeId = value;
            }
        }

        public long TypeId
        {
            get { return typeId;}
            set
            {
                SetChanged(typeId, value);
                typeId = value;
            }
        }

        public long? CountryDialCodeId
        {
            get { return countryDialCodeId; }
            set
            {
                SetChanged(countryDialCodeId, value);
                countryDialCodeId = value;
            }
        }

        /// <summary>
        /// Id obiektu kontaktowego.
        /// </summary>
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
                // Reads the object again when nothing is cached or the cached object's Id no
                // longer matches contactObjectId, for example after ContactObjectId was changed.
                if (contactObject == null || (contactObject != null && !contactObject.Id.Equals(contactObjectId)))
                {
                    contactObject = new ContactObject();
                    contactObject.Id = contactObjectId;

                    // A failed Read leaves the cache null, so the next access tries again. On
                    // success a copy is stored in the entity referenced by CloneOf, so that entity
                    // holds the same loaded data.
                    if (!contactObject.Read()) contactObject = null;
                    else
                    {
                        //aktualizacja klonu
                        if (CloneOf != null) ((Contact)CloneOf).contactObject = (ContactObject)contactObject.Clone();
                    }
                }
                return contactObject;
            }
            set
            {
                // Only an object whose Id matches contactObjectId is accepted. Null is allowed and
                // clears the cache, so the next get reads from the database again.
                if (value != null && value.Id != contactObjectId)
                    throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");

                contactObject = value;
            }
        }

        public ContactTypeDictionaryValue Type
        {
            get
            {
                // The explicit cast throws InvalidCastException if the dictionary returns a value
                // of another type for this id. SubType below works the same way.
                return (ContactTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(typeId);
            }
        }

        public ContactSubTypeDictionaryValue SubType
        {
            get
            {
                return (ContactSubTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(subTypeId);
            }
        }

        public CountryDialCodeDictionaryValue CountryDialCode
        {
            get
            {
                // Returns null rather than looking up a missing id.
                if (countryDialCodeId.HasValue)
                    return GenericDictionaryFramework.GetValueById<CountryDialCodeDictionaryValue>(countryDialCodeId.Value);
                else
                    return null;
            }
        }

        public ADM ADMElement
        {
            get
            {
                if (admElementId.HasValue)
                    return AdmDictionaryFramework.GetADM(admElementId.Value);
                else
                    return null;
            }
        }

        public Contact2KOG Contact2KOG
        {
            get
            {
                if (contact2KOG == null)
                {
                    // Requires the entity's DAO to implement IContactDAO, or the cast throws. A
                    // non-null result is also copied into the CloneOf entity.
                    contact2KOG = ((IContactDAO)DAO).GetContact2KOG(this);

                    //aktualizacja klonu
                    if (CloneOf != null && contact2KOG != null) ((Contact)CloneOf).contact2KOG = (Contact2KOG)contact2KOG.Clone();
                }
                return contact2KOG;
            }
            set
            {
                // Checks the link's ContactId against this entity's own Id, not against a separate
                // stored id field.
                if (value != null && value.ContactId != Id)
                    throw new ArgumentException("Ustawiany obiekt Contact2KOG ma inny Id niż zapisany!", "Contact2KOG");
                contact2KOG = value;
            }
        }

        /// <summary>
        /// Zwraca object KOGElement jeżeli jest przypisany. Nie ma znaczenia czy pobrany został wcześniej obiekt Contact2KOG czy nie.
        /// </summary>
        public KOGElement KOGElement
        {
            get
            {
                // Goes through the Contact2KOG property rather than the field, so the link is
                // fetched from the DAO if it has not been loaded yet.
                if (this.Contact2KOG != null)
                    return this.Contact2KOG.KOGElement;
                else
                    return null;
            }
        }
        #endregion // properties

        #region Overrides

        /// <summary>
        /// Określa czy uzupełniony jest obiekt ContactObject.
        /// </summary>
        public bool IsContactObjectSet()
        {
            // Looks only at the cached field and never triggers a read. InternalClone relies on
            // this to avoid loading related objects.
            return contactObject != null;
        }

        /// <summary>
        /// Określa czy uzupełniony jest obiekt Contact2KOG.
        /// </summary>
        public bool IsContact2KOGSet()
        {
            return contact2KOG != null;
        }

        public override string GetDBTableName()
        {
            // Database table that backs this entity.
            return "SWD_PD_CONTACTS";
        }

        protected override object InternalClone(bool readOnly)
        {
            var clone = new Contact();

            // Base entity state is copied first; the Contact-specific fields follow.
            CloneEntity(clone, readOnly);

            clone.contactObjectId = contactObjectId;
            clone.typeId = typeId;
            clone.subTypeId = subTypeId;
            clone.mainContact = mainContact;
            clone.contactValue = contactValue;
            clone.description = description;
            clone.displayOrder = displayOrder;
            clone.admElementId = admElementId;
            clone.postalCode = postalCode;
            clone.delegature = delegature;
            clone.locality = locality;
            clone.subcity = subcity;
            clone.street = street;
            clone.longitude = longitude;
            clone.latitude = latitude;
            clone.buildingNumber = buildingNumber;
            clone.apartmentNumber = apartmentNumber;
            clone.kogObjectName = kogObjectName;
            clone.extraValue = extraValue;
            clone.countryDialCodeId = countryDialCodeId;
            clone.floor = floor;
            clone.floorLevel = floorLevel;

            // Only related objects already loaded are cloned. Unloaded ones stay null on the clone
            // and load lazily when it first accesses them.
            if (IsContactObjectSet())
            {
                if (readOnly)
                    clone.contactObject = (ContactObject)contactObject.CloneReadOnly();
                else
                    clone.contactObject = (ContactObject)contactObject.Clone();
            }

            if (IsContact2KOGSet())
            {

                //aby uniknąc wirtualizacji bo klon jest tworzony z oryginału Contact
                //koniecznym jest tymczasowe odwiązanie wirtualnego Contact w kloniowanym Contact2KOG	
                contact2KOG.Contact = null;

                // The copy follows the requested mode, read-only or writable, like the contact
                // object above.
                if (readOnly)
                {
                    Contact2KOG tmp = (Contact2KOG)contact2KOG.CloneReadOnly();
                    // The copied link points back at the new clone, not at this entity.
                    tmp.Contact = clone;
                    clone.contact2KOG = tmp;
                }
                else
                {
                    Contact2KOG tmp = (Contact2KOG)contact2KOG.Clone();
                    tmp.Contact = clone;
                    clone.contact2KOG = tmp;
                }

                // Restores the original link's back-reference to this entity after the copy has
                // been made.
                contact2KOG.Contact = this;
            }

            return clone;
        }
        #endregion
    }
}
