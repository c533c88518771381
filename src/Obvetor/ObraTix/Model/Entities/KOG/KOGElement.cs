/*
 * Represents one stored KOG element. Scalar fields pass their old and new values to SetChanged,
 * and the type, ADM and supporting OU ids are resolved through DataFramework lookups on every
 * access. The contact object and seven related lists are loaded lazily and cached. The lists come
 * from the element's DAO cast to IKOGElementDAO, and when the element is a clone, anything it
 * loads is also copied into its source through CloneOf. InternalClone copies the scalars and
 * clones, item by item, only what is already loaded. The two DeleteWithContactObject overloads
 * check State, delegate to the DAO, and then set State or reset Deleted.
 */
using System;
using System.Collections.Generic;

using Obvetor.ObraTix.Exceptions;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.OU;

using ADB = System.Data;

namespace Obvetor.ObraTix.Model.Entities.KOG
{
    public class KOGElement : Abstract.StandardPersistentEntity
    {
        private long typeId;
        private long admId;
        private long? contactObjectId;
        /// <summary>
        /// Cache behind ContactObject. It can briefly hold an object for an older id, which the
        /// getter detects by comparing Ids.
        /// </summary>
        private ContactObject contactObject;
        private long? supportingOUId;
        private string objectName;
        private string buildingNumber;
        private string apartmentNumber;
        private double latitude;
        private double longitude;
        private int pspOUDistance;
        private string description;
        private string directionsDescription;
        private string notes;
        private string floor;
        private short? floorLevel;

        /// <summary>
        /// The seven lists below start null, meaning not loaded. The getters fill them from the DAO
        /// on demand, the Is...Set methods test for null without loading, and InternalClone copies
        /// only the lists already filled.
        /// </summary>
        private List<KOGSynonym> synonymsList;
        private List<KOG2Flag> kog2flagsList;
        private List<AbstractSimpleDictionaryValue> flagsList;
        private List<KOG2URILink> kog2uriLinksList;
        private List<URILink> uriLinksList;
        private List<KOG2ResponsibleObject> kog2responsibleList;
        private List<ContactObject> responsibleList;

        /// <summary>
        /// Each scalar setter in this class calls SetChanged with the field's current value and the
        /// incoming one before storing it. Assigning first would hand SetChanged the new value
        /// twice.
        /// </summary>
        public long TypeId
        {
            set
            {
                this.SetChanged(this.typeId, value);
                this.typeId = value;
            }
            get
            {
                return typeId;
            }
        }

        /// <summary>
        /// Looked up by typeId in the generic dictionary on every access, so the result follows
        /// TypeId changes without any cache.
        /// </summary>
        public AbstractSimpleDictionaryValue Type
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById(typeId);
            }
        }

        public long AdmId
        {
            set
            {
                this.SetChanged(this.admId, value);
                this.admId = value;
            }
            get
            {
                return admId;
            }
        }

        /// <summary>
        /// Resolved from the ADM dictionary framework by admId each time it is read.
        /// </summary>
        public ADM ADMElement
        {
            get
            {
                return DataFramework.AdmDictionaryFramework.GetADM(admId);
            }
        }

        /// <summary>
        /// Changing the id leaves the cached contactObject in place; the ContactObject getter spots
        /// the Id mismatch and reads the new record.
        /// </summary>
        public long? ContactObjectId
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

        public ContactObject ContactObject
        {
            get
            {
                // With no id the cache is cleared and null is returned. Setting ContactObjectId to
                // null therefore also drops an object loaded earlier.
                if (!this.contactObjectId.HasValue)
                    this.contactObject = null;
                else
                {
                    // Reads when nothing is cached or the cached Id differs. For example, if the
                    // cache holds Id 10 and ContactObjectId is now 12, record 12 is read.
                    if ((contactObject == null) || ((contactObject != null) && !contactObject.Id.Equals(contactObjectId.Value)))
                    {
                        this.contactObject = new ContactObject();
                        this.contactObject.Id = contactObjectId.Value;
                        if (!contactObject.Read())
                        {
                            // A failed Read leaves null cached, and the next get tries again.
                            contactObject = null;
                        }
                        else
                        {
                            // When this element is a clone, the object just read is also cloned
                            // into the source element's cache, so the source holds it too.
                            if (this.CloneOf != null)
                            {
                                (this.CloneOf as KOGElement).contactObject = (ContactObject)contactObject.Clone();
                            }
                        }
                    }
                }
                return contactObject;
            }
            set
            {
                // Null is always accepted and empties the cache. A non-null object must carry the
                // Id already stored in ContactObjectId; while ContactObjectId is null, an object
                // with a non-null Id is refused with ArgumentException.
                if (value != null)
                {
                    if (value.Id != contactObjectId)
                    {
                        throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");
                    }
                }
                contactObject = value;
            }
        }

        public long? SupportingOUId
        {
            set
            {
                this.SetChanged(this.supportingOUId, value);
                this.supportingOUId = value;
            }
            get
            {
                return supportingOUId;
            }
        }

        public OrganizationUnit SupportingOU
        {
            get
            {
                // A null id gives null without calling the OU framework.
                if (supportingOUId.HasValue)
                    return DataFramework.OUDictionaryFramework.GetOUById(supportingOUId.Value);
                else
                    return null;
            }
        }

        public string ObjectName
        {
            set
            {
                this.SetChanged(this.objectName, value);
                this.objectName = value;
            }
            get
            {
                return objectName;
            }
        }

        public string BuildingNumber
        {
            set
            {
                this.SetChanged(this.buildingNumber, value);
                this.buildingNumber = value;
            }
            get
            {
                return buildingNumber;
            }
        }

        public string ApartmentNumber
        {
            set
            {
                this.SetChanged(this.apartmentNumber, value);
                this.apartmentNumber = value;
            }
            get
            {
                return apartmentNumber;
            }
        }

        public double Latitude
        {
            set
            {
                this.SetChanged(this.latitude, value);
                this.latitude = value;
            }
            get
            {
                return latitude;
            }
        }

        public double Longitude
        {
            set
            {
                this.SetChanged(this.longitude, value);
                this.longitude = value;
            }
            get
            {
                return longitude;
            }
        }

        public int PspOUDistance
        {
            set
            {
                this.SetChanged(this.pspOUDistance, value);
                this.pspOUDistance = value;
            }
            get
            {
                return pspOUDistance;
            }
        }

        public string Description
        {
            set
            {
                this.SetChanged(this.description, value);
                this.description = value;
            }
            get
            {
                return description;
            }
        }

        public string DirectionsDescription
        {
            set
            {
                this.SetChanged(this.directionsDescription, value);
                this.directionsDescription = value;
            }
            get
            {
                return directionsDescription;
            }
        }

        public string Notes
        {
            set
            {
                this.SetChanged(this.notes, value);
                this.notes = value;
            }
            get
            {
                return notes;
            }
        }

        public short? FloorLevel
        {
            set
            {
                this.SetChanged(this.floorLevel, value);
                this.floorLevel = value;
            }
            get
            {
                return floorLevel;
            }
        }

        public string Floor
        {
            set
            {
                this.SetChanged(this.floor, value);
                this.floor = value;
            }
            get
            {
                return floor;
            }
        }

        public List<KOGSynonym> SynonymsList
        {
            get
            {
                // The first get calls the DAO with this element. A null answer leaves the field
                // null, so the next get asks the DAO again. If this element is a clone, a non-null
                // list is also run through CloneList and stored in the source element.
                if (synonymsList == null)
                {
                    synonymsList = (this.DAO as IKOGElementDAO).GetSynonymsList(this);
                    if ((CloneOf != null) && (synonymsList != null))
                    {
                        (CloneOf as KOGElement).synonymsList = CloneList<KOGSynonym>(synonymsList);
                    }
                }
                return synonymsList;
            }
            set
            {
                // Replaces the cached list as given. No SetChanged call is made for list
                // assignments.
                synonymsList = value;
            }
        }

        public List<KOG2Flag> KOG2FlagsList
        {
            get
            {
                if (kog2flagsList == null)
                {
                    // Same load and copy-to-source pattern as SynonymsList, here for the link rows
                    // to dictionary values.
                    kog2flagsList = (this.DAO as IKOGElementDAO).GetKOG2FlagsList(this);
                    if ((CloneOf != null) && (kog2flagsList != null))
                    {
                        (CloneOf as KOGElement).kog2flagsList = CloneList<KOG2Flag>(kog2flagsList);
                    }
                }
                return kog2flagsList;
            }
            set
            {
                kog2flagsList = value;
            }
        }

        public List<KOG2URILink> KOG2URILinksList
        {
            get
            {
                if (kog2uriLinksList == null)
                {
                    // Same pattern, for the link rows to URI links. This list and URILinksList
                    // come from separate DAO calls and are not synchronized here.
                    kog2uriLinksList = (this.DAO as IKOGElementDAO).GetKOG2URILinksList(this);
                    if ((CloneOf != null) && (kog2uriLinksList != null))
                    {
                        (CloneOf as KOGElement).kog2uriLinksList = CloneList<KOG2URILink>(kog2uriLinksList);
                    }
                }
                return kog2uriLinksList;
            }
            set
            {
                kog2uriLinksList = value;
            }
        }

        public List<KOG2ResponsibleObject> KOG2ResponsibleList
        {
            get
            {
                if (kog2responsibleList == null)
                {
                    // Same pattern, for the link rows to contact objects, loaded independently of
                    // ResponsibleList.
                    kog2responsibleList = (this.DAO as IKOGElementDAO).GetKOG2ResponsibleList(this);
                    if ((CloneOf != null) && (kog2responsibleList != null))
                    {
                        (CloneOf as KOGElement).kog2responsibleList = CloneList<KOG2ResponsibleObject>(kog2responsibleList);
                    }
                }
                return kog2responsibleList;
            }
            set
            {
                kog2responsibleList = value;
            }
        }

        public List<AbstractSimpleDictionaryValue> FlagsList
        {
            get
            {
                if (flagsList == null)
                {
                    // Same pattern, returning the dictionary values themselves. It is cached apart
                    // from KOG2FlagsList, so editing one list does not change the other.
                    flagsList = (this.DAO as IKOGElementDAO).GetFlagsList(this);
                    if ((CloneOf != null) && (flagsList != null))
                    {
                        (CloneOf as KOGElement).flagsList = CloneList<AbstractSimpleDictionaryValue>(flagsList);
                    }
                }
                return flagsList;
            }
            set
            {
                flagsList = value;
            }
        }

        public List<URILink> URILinksList
        {
            get
            {
                if (uriLinksList == null)
                {
                    // Same pattern, returning URILink objects directly rather than link rows.
                    uriLinksList = (this.DAO as IKOGElementDAO).GetURILinksList(this);
                    if ((CloneOf != null) && (uriLinksList != null))
                    {
                        (CloneOf as KOGElement).uriLinksList = CloneList<URILink>(uriLinksList);
                    }
                }
                return uriLinksList;
            }
            set
            {
                uriLinksList = value;
            }
        }

        public List<ContactObject> ResponsibleList
        {
            get
            {
                if (responsibleList == null)
                {
                    // Same pattern, returning ContactObject instances directly rather than link
                    // rows.
                    responsibleList = (this.DAO as IKOGElementDAO).GetResponsibleList(this);
                    if ((CloneOf != null) && (responsibleList != null))
                    {
                        (CloneOf as KOGElement).responsibleList = CloneList<ContactObject>(responsibleList);
                    }
                }
                return responsibleList;
            }
            set
            {
                responsibleList = value;
            }
        }

        /// <summary>
        /// Builds a display label from the name, building and apartment. "Hall", "12" and "3" give
        /// "Hall (12/3)"; with no name the result is "12/3"; with no building it is "Hall"; with
        /// nothing set it is an empty string.
        /// </summary>
        public string NameWithAddress
        {
            get
            {
                string result = String.Empty;
                if (!String.IsNullOrEmpty(this.objectName))
                    result = this.objectName;
                // The apartment number is used only together with a building number; an apartment
                // with no building is dropped from the label.
                if (!String.IsNullOrEmpty(this.buildingNumber))
                {
                    if (String.IsNullOrEmpty(result))
                    {
                        result = this.buildingNumber;
                        if (!String.IsNullOrEmpty(this.apartmentNumber))
                            result += "/" + this.apartmentNumber;
                    }
                    else
                    {
                        result += " (";
                        result += this.buildingNumber;
                        if (!String.IsNullOrEmpty(this.apartmentNumber))
                            result += "/" + this.apartmentNumber;
                        result += ")";
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// These checks look at the cached fields only and never call Read or the DAO, so they tell
        /// whether data is loaded without loading it.
        /// </summary>
        public bool IsContactObjectSet()
        {
            return this.contactObject != null;
        }

        public bool IsSynonymsListSet()
        {
            return this.synonymsList != null;
        }

        public bool IsKOG2FlagsListSet()
        {
            return this.kog2flagsList != null;
        }

        public bool IsKOG2URILinksListSet()
        {
            return this.kog2uriLinksList != null;
        }

        public bool IsKOG2ResponsibleListSet()
        {
            return this.kog2responsibleList != null;
        }

        public bool IsFlagsListSet()
        {
            return this.flagsList != null;
        }

        public bool IsURILinksListSet()
        {
            return this.uriLinksList != null;
        }

        public bool IsResponsibleListSet()
        {
            return this.responsibleList != null;
        }

        /// <summary>
        /// Metoda służy do usuwania danego elementu KOG wraz z powiązanym obiektem kontaktowym (ContactObject)
        /// </summary>
        public bool DeleteWithContactObject()
        {
            // New, deleted, cloned and actively transferred elements each throw their own
            // exception before the DAO is called. Every other state proceeds to the delete.
            switch (this.State)
            {
                case EntityState.esNew:
                    throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
                case EntityState.esDeleted:
                    throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
                case EntityState.esCloned:
                    throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
                case EntityState.esActiveTransfer:
                    throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
                default:
                    {
                        try
                        {
                            // The DAO decides the outcome. True moves the element to esDeleted;
                            // false resets the Deleted flag to false and leaves State as it was.
                            bool result = (this.DAO as IKOGElementDAO).DeleteWithContactObject(this);
                            if (result)
                            {
                                this.SetState(EntityState.esDeleted);
                            }
                            else
                            {
                                this.Deleted = false;
                            }
                            return result;
                        }
                        catch 
                        {
                            // Any DAO exception makes the element call Read before rethrowing.
                            // Using throw; keeps the original exception and stack trace for the
                            // caller.
                            this.Read();
                            throw;
                        }
                    }
            }
        }

        /// <summary>
        /// Same state checks and outcome handling as the overload above, but the DAO works inside
        /// the given transaction. State becomes esDeleted as soon as the DAO returns true, while
        /// commit or rollback is left to the caller.
        /// </summary>
        public bool DeleteWithContactObject(ADB.IDbTransaction transaction)
        {
            switch (this.State)
            {
                case EntityState.esNew:
                    throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
                case EntityState.esDeleted:
                    throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
                case EntityState.esCloned:
                    throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
                case EntityState.esActiveTransfer:
                    throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
                default:
                    {
                        try
                        {
                            bool result = (this.DAO as IKOGElementDAO).DeleteWithContactObject(this, transaction);
                            if (result)
                            {
                                this.SetState(EntityState.esDeleted);
                            }
                            else
                            {
                                this.Deleted = false;
                            }
                            return result;
                        }
                        catch
                        {
                            // As above, Read runs before the exception is rethrown unchanged.
                            this.Read();
                            throw;
                        }
                    }
            }
        }

        public override string GetDBTableName()
        {
            return "SWD_GEO_KOG";
        }

        public override string ToString()
        {
            // Returns the same label as NameWithAddress, so an element with neither name nor
            // building prints as an empty string.
            return this.NameWithAddress;
        }

        protected override object InternalClone(bool readOnly )
        {
            // CloneEntity receives the new element and readOnly before any fields are copied.
            KOGElement kogelement = new KOGElement();
            CloneEntity(kogelement, readOnly);
            kogelement.typeId = typeId;
            kogelement.admId = admId;
            kogelement.contactObjectId = contactObjectId;
            // The contact object is cloned only if cached, using CloneReadOnly or Clone to match
            // readOnly. Otherwise the clone reads it later by the copied id.
            if (IsContactObjectSet())
            {
                if (readOnly)
                {
                    kogelement.contactObject = (ContactObject)this.contactObject.CloneReadOnly();
                }
                else
                {
                    kogelement.contactObject = (ContactObject)this.contactObject.Clone();
                }
            }
            kogelement.supportingOUId = supportingOUId;
            kogelement.objectName = objectName;
            kogelement.buildingNumber = buildingNumber;
            kogelement.apartmentNumber = apartmentNumber;
            kogelement.latitude = latitude;
            kogelement.longitude = longitude;
            kogelement.pspOUDistance = pspOUDistance;
            kogelement.description = description;
            kogelement.directionsDescription = directionsDescription;
            kogelement.notes = notes;
            kogelement.floor = floor;
            kogelement.floorLevel = floorLevel;

            // Every loaded list is rebuilt as a new List with each item cloned the same way, so
            // adding or removing items in the clone leaves this element's list untouched. Unloaded
            // lists stay null and load later through the getters.
            if (IsSynonymsListSet())
            {
                kogelement.synonymsList = new List<KOGSynonym>();
                foreach (KOGSynonym ent in synonymsList)
                {
                    if (readOnly)
                    {
                        kogelement.synonymsList.Add((KOGSynonym)ent.CloneReadOnly());
                    }
                    else
                    {
                        kogelement.synonymsList.Add((KOGSynonym)ent.Clone());
                    }
                }
            }

            if (IsKOG2FlagsListSet())
            {
                kogelement.kog2flagsList = new List<KOG2Flag>();
                foreach (KOG2Flag ent in kog2flagsList)
                {
                    if (readOnly)
                    {
                        kogelement.kog2flagsList.Add((KOG2Flag)ent.CloneReadOnly());
                    }
                    else
                    {
                        kogelement.kog2flagsList.Add((KOG2Flag)ent.Clone());
                    }
                }
            }

            if (IsKOG2URILinksListSet())
            {
                kogelement.kog2uriLinksList = new List<KOG2URILink>();
                foreach (KOG2URILink ent in kog2uriLinksList)
                {
                    if (readOnly)
                    {
                        kogelement.kog2uriLinksList.Add((KOG2URILink)ent.CloneReadOnly());
                    }
                    else
                    {
                        kogelement.kog2uriLinksList.Add((KOG2URILink)ent.Clone());
                    }
                }
            }

            if (IsKOG2ResponsibleListSet())
            {
                kogelement.kog2responsibleList = new List<KOG2ResponsibleObject>();
                foreach (KOG2ResponsibleObject ent in kog2responsibleList)
                {
                    if (readOnly)
                    {
                        kogelement.kog2responsibleList.Add((KOG2ResponsibleObject)ent.CloneReadOnly());
                    }
                    else
                    {
                        kogelement.kog2responsibleList.Add((KOG2ResponsibleObject)ent.Clone());
                    }
                }
            }

            // URILinksList and ResponsibleList items are cloned whole, whereas the link-row items
            // above clone their own cached objects inside their InternalClone.
            if (IsURILinksListSet())
            {
                kogelement.uriLinksList = new List<URILink>();
                foreach (URILink value in uriLinksList)
                {
                    if (readOnly)
                    {
                        kogelement.uriLinksList.Add((URILink)value.CloneReadOnly());
                    }
                    else
                    {
                        kogelement.uriLinksList.Add((URILink)value.Clone());
                    }
                }
            }

            if (IsResponsibleListSet())
            {
                kogelement.responsibleList = new List<ContactObject>();
                foreach (ContactObject value in responsibleList)
                {
                    if (readOnly)
                    {
                        kogelement.responsibleList.Add((ContactObject)value.CloneReadOnly());
                    }
                    else
                    {
                        kogelement.responsibleList.Add((ContactObject)value.Clone());
                    }
                }
            }

            // flagsList is not carried over, so the clone's FlagsList getter goes to the DAO on
            // first use.
            return kogelement;
        }
    }
}
