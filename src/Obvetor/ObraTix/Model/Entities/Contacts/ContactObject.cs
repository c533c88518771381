/*
 * Holds one contact-object record, whose kind distinguishes at least persons and institutions,
 * with its scalar columns behind setters that call SetChanged with the old and new value. Related
 * records and lists are loaded lazily: on first read each property casts DAO to IContactObjectDAO,
 * caches the result in a field where null means not loaded, and, when CloneOf is set, also stores
 * a clone of what it loaded in that object. Name builds a person's display name from the global
 * BsisPersonDisplay flags. The static dial helpers pick a main phone or mobile contact and
 * normalize its number. CreateSimilar loads the relations it copies, clones the object and resets
 * the Ids of the copy and its children to -1, while InternalClone copies the scalars and each
 * loaded relation, pointing the copies' back-references at the clone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.Contacts;

namespace Obvetor.ObraTix.Model.Entities.Contacts
{
    /// <summary>
    /// Every DAO-backed property casts this.DAO to IContactObjectDAO, so the DAO attached to an
    /// instance must implement that interface, or the first lazy read throws InvalidCastException.
    /// </summary>
    public class ContactObject : StandardPersistentEntity
    {
        #region Fields
        /// <summary>
        /// Decides how Name is built. In CreateSimilar and InternalClone it also decides which side
        /// of each ContactObject2ContactObject link refers back to this object.
        /// </summary>
        private ContactObjectKinds contactObjectKind;
        /// <summary>
        /// Dictionary ids. AcademicTitle, Rank and SubType resolve them through the generic
        /// dictionary on every read, with no caching, and a null id makes the matching property
        /// return null.
        /// </summary>
        private Nullable<long> academicTitleId = null;
        private Nullable<long> rankId = null;
        /// <summary>
        /// The stored name. For persons, and for institutions with a bound unit, the Name getter
        /// usually returns a built or looked-up value instead of this field.
        /// </summary>
        private string name = null;
        private string firstName = null;
        private string surname = null;
        private Nullable<long> subTypeId = null;
        /// <summary>
        /// These identifiers are stored exactly as given; no setter checks their format or length.
        /// </summary>
        private string personalDataSource = null;
        private string pesel = null;
        private string nip = null;
        private string euNip = null;
        private string regon = null;
        /// <summary>
        /// Resolved by BoundOU on every read. For an institution, a resolvable unit replaces the
        /// stored name in Name.
        /// </summary>
        private Nullable<long> boundOUId = null;
        /// <summary>
        /// Key of the person whose copy is cached in bsisPerson. BsisPerson reloads the cache
        /// whenever the two disagree.
        /// </summary>
        private Nullable<long> bsisPersonId = null;
        /// <summary>
        /// PersonalDataDate and PersonalDataCollectOk are plain tracked values with no checks or
        /// derived behaviour.
        /// </summary>
        private Nullable<DateTime> personalDataDate = null;
        private bool personalDataCollectOk = false;
        private BSISPerson bsisPerson = null;
        /// <summary>
        /// From here on, null in a cache field means not loaded yet. The IsXxxSet methods test
        /// these fields directly, so a caller can see whether a load happened without triggering
        /// one.
        /// </summary>
        private ContactObjectMPK contactObjectMPK = null;
        private ContactObjectDisabled contactObjectDisabled = null;
        private ContactObject2SpecialGroup contactObject2SpecialGroup = null;
        /// <summary>
        /// The list caches are handed out as the same instance on every read, so changes a caller
        /// makes to a returned list change the cache itself.
        /// </summary>
        private List<ContactObject2ContactObjectGroup> contactObject2ContactObjectGroupList = null;
        private List<ContactObjectGroup> contactObjectGroupList = null;
        private List<Contact> contactList = null;
        private List<ContactObject2ContactObject> contactObject2ContactObjectList = null;
        private List<ContactObject> contactObjectList = null;
        #endregion Fields


        #region Properties

        public ContactObjectKinds ContactObjectKind
        {
            get
            {
                return contactObjectKind;
            }
            set
            {
                // The old value is passed before the field is overwritten; with the two lines
                // swapped SetChanged would receive the new value twice. Every tracked setter below
                // keeps this order.
                SetChanged(this.contactObjectKind, value);
                contactObjectKind = value;
            }
        }

        public Nullable<long> AcademicTitleId
        {
            get
            {
                return academicTitleId;
            }
            set
            {
                SetChanged(this.academicTitleId, value);
                academicTitleId = value;
            }
        }

        public Nullable<long> RankId
        {
            get
            {
                return rankId;
            }
            set
            {
                SetChanged(this.rankId, value);
                rankId = value;
            }
        }

        public string Name
        {
            get
            { 
                // For a person the display name is built from the BsisPersonDisplay flags: rank
                // (shortcut if there is one, else full name), academic title, then surname and
                // first name, in reverse order when the Reverse flag is set. Example: rank
                // shortcut "kpt", Reverse off, SurnameUpper on gives "kpt KOWALSKI Jan".
                if (contactObjectKind == ContactObjectKinds.Person)
                {
                    // Collects the display name part by part. Each prefix part ends with a space,
                    // so the next part can be appended directly.
                    String nimie = String.Empty;

                    if (Rank != null && (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.Rank) == BSISPersonDisplayTypes.Rank)
                    {
                        // An empty or missing shortcut falls back to the rank's full name, so a
                        // rank always contributes something once the Rank flag is set.
                        if (!String.IsNullOrEmpty(Rank.Shortcut))
                        {
                            nimie += Rank.Shortcut + " ";
                        }
                        else
                        {
                            nimie += Rank.Name + " ";
                        }
                    }

                    // AcademicTitle is looked up in the dictionary again on each call; the title's
                    // Name is used as it is, with no shortcut form.
                    if (AcademicTitle != null && (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.Title) == BSISPersonDisplayTypes.Title)
                    {
                        nimie += AcademicTitle.Name + " ";
                    }

                    String znakNazw = String.Empty;
                    String znakImion = String.Empty;
                    
                    if (!String.IsNullOrEmpty(surname))
                    {
                        // ToUpper without arguments uses the current culture, so the upper-cased
                        // surname can differ between threads with different culture settings.
                        znakNazw = (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.SurnameUpper) == BSISPersonDisplayTypes.SurnameUpper ? surname.ToUpper() : surname;
                    }

                    if (!String.IsNullOrEmpty(firstName))
                    {
                        znakImion = (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.NameUpper) == BSISPersonDisplayTypes.NameUpper ? firstName.ToUpper() : firstName;
                    }

                    // With Reverse set, the first name comes first. The earlier example then
                    // becomes "kpt Jan KOWALSKI".
                    if ((DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.Reverse) == BSISPersonDisplayTypes.Reverse)
                    {
                        nimie += String.Format("{0} {1}", znakImion, znakNazw);
                    }
                    else
                    {
                        // Even with both names empty, this appends a single space, which is why
                        // the check below trims before measuring the length.
                        nimie += String.Format("{0} {1}", znakNazw, znakImion);
                    }
                    
                    // If the parts are all empty or whitespace, the stored name is returned
                    // instead. A non-empty result is returned untrimmed, so it can end with a
                    // space when the first name is empty.
                    return nimie.Trim().Length > 0 ? nimie : name; 
                }
                else
                {
                    // An institution bound to an organizational unit shows that unit's name and
                    // ignores the stored name.
                    if (contactObjectKind == ContactObjectKinds.Institution && BoundOU != null)
                    {
                        return BoundOU.Name;
                    }
                    else
                    {
                        // Any kind other than Person, including an institution with no bound unit
                        // or with a BoundOUId the OU dictionary does not resolve, shows the stored
                        // name unchanged.
                        return name;
                    }
                }
            }
            set
            {
                // Only the stored name is written here. For persons the getter may keep returning
                // a built value, so reading Name back need not give what was just set.
                SetChanged(this.name, value);
                this.name = value;
            }
        }

        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                SetChanged(this.firstName, value);
                this.firstName = value;
            }
        }

        public string Surname
        {
            get
            {
                return surname;
            }
            set
            {
                SetChanged(this.surname, value);
                this.surname = value;
            }
        }

        public Nullable<long> SubTypeId
        {
            // SubType resolves this id on every read, so changing it takes effect at once.
            get { return subTypeId; }
            set
            {
                SetChanged(this.subTypeId, value);
                this.subTypeId = value;
            }
        }

        public string PersonalDataSource
        {
            get { return personalDataSource; }
            set
            {
                SetChanged(this.personalDataSource, value);
                this.personalDataSource = value;
            }
        }

        public string Pesel
        {
            get { return pesel; }
            set
            {
                SetChanged(this.pesel, value);
                this.pesel = value;
            }
        }

        public string Nip
        {
            get { return nip; }
            set
            {
                SetChanged(this.nip, value);
                this.nip = value;
            }
        }

        public string EuNip
        {
            get { return euNip; }
            set
            {
                SetChanged(this.euNip, value);
                this.euNip = value;
            }
        }

        public string Regon
        {
            get { return regon; }
            set
            {
                SetChanged(this.regon, value);
                this.regon = value;
            }
        }

        /// <summary>
        /// Changing this id leaves the old person cached until BsisPerson is next read; that read
        /// sees the mismatch and loads the new person.
        /// </summary>
        public Nullable<long> BsisPersonId
        {
            get { return bsisPersonId; }
            set
            {
                SetChanged(this.bsisPersonId, value);
                this.bsisPersonId = value;
            }
        }

        public Nullable<DateTime> PersonalDataDate
        {
            get { return personalDataDate; }
            set
            {
                SetChanged(this.personalDataDate, value);
                this.personalDataDate = value;
            }
        }

        public bool PersonalDataCollectOk
        {
            get { return personalDataCollectOk; }
            set
            {
                SetChanged(this.personalDataCollectOk, value);
                this.personalDataCollectOk = value;
            }
        }

        public Nullable<long> BoundOUId
        {
            get { return boundOUId; }
            set
            {
                // Unlike the other setters, this one does not call SetChanged, so changing it
                // alone does not mark the entity as changed.
                this.boundOUId = value;
            }
        }

        #endregion Properties

        #region KeyReferences

        /// <summary>
        /// Looked up through the OU dictionary on every read and never cached, so a changed
        /// BoundOUId takes effect at once in both BoundOU and Name.
        /// </summary>
        public OrganizationUnit BoundOU
        {
            get
            {
                if (boundOUId.HasValue)
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(boundOUId.Value);
                }
                return null;
            }
        }

        public BSISPerson BsisPerson
        {
            get
            {
                if (bsisPersonId.HasValue)
                {
                    // Reloads when the cached person's Id no longer matches bsisPersonId, so
                    // changing the Id invalidates the cache; a failed Read leaves the property
                    // null.
                    if (bsisPerson == null || (bsisPerson != null && !bsisPerson.Id.Equals(bsisPersonId.Value)))
                    {
                        // A new entity with only its Id set is filled by Read, which reports
                        // success as a boolean instead of returning the object.
                        bsisPerson = new BSISPerson();
                        bsisPerson.Id = this.bsisPersonId.Value;
                        // After a successful read, an object with CloneOf set also stores the
                        // result of the person's Clone in that object's field, so both objects
                        // have a loaded person.
                        if (!bsisPerson.Read())
                        {
                            bsisPerson = null;
                        }
                        else if (CloneOf != null)
                        {
                            (CloneOf as ContactObject).bsisPerson = (BSISPerson)this.bsisPerson.Clone();
                        }
                    }
                }
                else
                {
                    // Clearing the cache when there is no Id means IsBsisPersonSet turns false
                    // after BsisPerson is read, so InternalClone does not copy a person that no
                    // longer belongs to this object.
                    bsisPerson = null;
                }

                return bsisPerson;
            }
            set
            {
                // Rejects a person whose Id differs from bsisPersonId; set BsisPersonId first,
                // then the object. Null is always accepted.
                if (value != null && !value.Id.Equals(bsisPersonId))
                {
                    throw new ArgumentException("Ustawiany obiekt BsisPerson ma inny Id niż zapisany!", "BsisPerson");
                }
                // Assigning a person changes neither bsisPersonId nor the change tracking; only
                // the cache is replaced.
                bsisPerson = value;
            }
        }

        public AbstractSimpleDictionaryValue AcademicTitle
        {
            get
            {
                if (academicTitleId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById(academicTitleId.Value);
                }
                return null;
            }
        }

        public RankDictionaryValue Rank
        {
            get
            {
                if (rankId.HasValue)
                {
                    // The cast assumes rankId refers to a rank entry. An id of any other
                    // dictionary value type throws InvalidCastException here, and Name fails with
                    // it for persons.
                    return (RankDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(rankId.Value);
                }
                return null;
            }
        }

        public AbstractSimpleDictionaryValue SubType
        {
            get
            {
                if (subTypeId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById(subTypeId.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Reading this can trigger the DAO load of ContactObject2SpecialGroup. It returns null
        /// when the object has no special-group link.
        /// </summary>
        public AbstractSimpleDictionaryValue SpecialGroup
        {
            get
            {
                if (this.ContactObject2SpecialGroup != null)
                {
                    return this.ContactObject2SpecialGroup.SpecialGroup;
                }
                return null;
            }
        }


        public ContactObjectMPK ContactObjectMPK
        {
            get
            {
                // Null means not loaded, so a DAO result of null is fetched again on every read.
                if (contactObjectMPK == null)
                {
                    // Loads this object's single MPK record through the DAO. As in BsisPerson, the
                    // object referenced by CloneOf also gets a clone, but only when the DAO
                    // returned a record.
                    contactObjectMPK = ((IContactObjectDAO)this.DAO).GetContactObjectMPK(this);
                    if (CloneOf != null)
                    {
                        if (contactObjectMPK != null)
                        {
                            (CloneOf as ContactObject).contactObjectMPK = (ContactObjectMPK)contactObjectMPK.Clone();
                        }
                    }
                }
                return contactObjectMPK;
            }
            set
            {
                // A record must already carry this object's Id as its ContactObjectId. Null is
                // accepted and resets the cache to not loaded, so the next read asks the DAO
                // again.
                if (value != null && value.ContactObjectId != this.Id)
                {
                    throw new ArgumentException("Ustawiany obiekt ContactObjectMPK ma inny Id niż zapisany!", "ContactObjectMPK");
                }
                contactObjectMPK = value;
            }
        }

        public ContactObjectDisabled ContactObjectDisabled
        {
            get
            {
                if (contactObjectDisabled == null)
                {
                    // Same lazy pattern as ContactObjectMPK, except that the owning key on the
                    // record is DisabledContactObjectId.
                    contactObjectDisabled = ((IContactObjectDAO)this.DAO).GetContactObjectDisabled(this);
                    if (CloneOf != null)
                    {
                        if (contactObjectDisabled != null)
                        {
                            (CloneOf as ContactObject).contactObjectDisabled = (ContactObjectDisabled)contactObjectDisabled.Clone();
                        }
                    }
                }
                return contactObjectDisabled;
            }
            set
            {
                if (value != null && value.DisabledContactObjectId != this.Id)
                {
                    throw new ArgumentException("Ustawiany obiekt ContactObjectDisabled ma inny Id niż zapisany!", "ContactObjectDisabled");
                }
                contactObjectDisabled = value;
            }
        }

        public ContactObject2SpecialGroup ContactObject2SpecialGroup
        {
            get
            {
                if (contactObject2SpecialGroup == null)
                {
                    // Same lazy pattern again. SpecialGroup reads through this property, so
                    // reading SpecialGroup can cause this load.
                    contactObject2SpecialGroup = ((IContactObjectDAO)this.DAO).GetContactObject2SpecialGroup(this);
                    if (CloneOf != null)
                    {
                        if (contactObject2SpecialGroup != null)
                        {
                            (CloneOf as ContactObject).contactObject2SpecialGroup = (ContactObject2SpecialGroup)contactObject2SpecialGroup.Clone();
                        }
                    }
                }
                return contactObject2SpecialGroup;
            }
            set
            {
                if (value != null && value.ContactObjectId != this.Id)
                {
                    throw new ArgumentException("Ustawiany obiekt ContactObject2SpecialGroup ma inny Id niż zapisany!", "ContactObject2SpecialGroup");
                }
                contactObject2SpecialGroup = value;
            }
        }


        public List<ContactObject2ContactObjectGroup> ContactObject2ContactObjectGroupList
        {
            get
            {
                if (contactObject2ContactObjectGroupList == null)
                {
                    // Lists are loaded once and then returned as the same instance. CloneOf
                    // receives a list built by CloneList, not the instance cached here.
                    contactObject2ContactObjectGroupList = ((IContactObjectDAO)this.DAO).GetContactObject2ContactObjectGroupList(this);
                    if (CloneOf != null)
                    {
                        if (contactObject2ContactObjectGroupList != null)
                        {
                            (CloneOf as ContactObject).contactObject2ContactObjectGroupList = this.CloneList<ContactObject2ContactObjectGroup>(contactObject2ContactObjectGroupList);
                        }
                    }
                }
                return contactObject2ContactObjectGroupList;
            }
            set
            {
                // Unlike the single-record setters, the list setters check nothing. Assigning null
                // makes the next read load from the DAO again.
                contactObject2ContactObjectGroupList = value;
            }
        }

        public List<ContactObjectGroup> ContactObjectGroupList
        {
            get
            {
                if (contactObjectGroupList == null)
                {
                    contactObjectGroupList = ((IContactObjectDAO)this.DAO).GetContactObjectGroupList(this);
                    if (CloneOf != null)
                    {
                        if (contactObjectGroupList != null)
                        {
                            (CloneOf as ContactObject).contactObjectGroupList = this.CloneList<ContactObjectGroup>(contactObjectGroupList);
                        }
                    }
                }
                return contactObjectGroupList;
            }
            set
            {
                contactObjectGroupList = value;
            }
        }


        public List<Contact> ContactList
        {
            get
            {
                if (contactList == null)
                {
                    // FindContact, FindMainContact, the dial helpers and CreateSimilar all read
                    // contacts through this property, so whichever runs first causes the load.
                    contactList = ((IContactObjectDAO)this.DAO).GetContactList(this);
                    if (CloneOf != null)
                    {
                        if (contactList != null)
                        {
                            (CloneOf as ContactObject).contactList = this.CloneList<Contact>(contactList);
                        }
                    }
                }
                return contactList;
            }
            set
            {
                contactList = value;
            }
        }

        public List<ContactObject2ContactObject> ContactObject2ContactObjectList
        {
            get
            {
                if (contactObject2ContactObjectList == null)
                {
                    // Which side of each link refers to this object depends on contactObjectKind;
                    // CreateSimilar and InternalClone both branch on it.
                    contactObject2ContactObjectList = ((IContactObjectDAO)this.DAO).GetContactObject2ContactObjectList(this);
                    if (CloneOf != null)
                    {
                        if (contactObject2ContactObjectList != null)
                        {
                            (CloneOf as ContactObject).contactObject2ContactObjectList = this.CloneList<ContactObject2ContactObject>(contactObject2ContactObjectList);
                        }
                    }
                }
                return contactObject2ContactObjectList;
            }
            set
            {
                contactObject2ContactObjectList = value;
            }
        }

        public List<ContactObject> ContactObjectList
        {
            get
            {
                if (contactObjectList == null)
                {
                    contactObjectList = ((IContactObjectDAO)this.DAO).GetContactObjectList(this);
                    if (CloneOf != null)
                    {
                        if (contactObjectList != null)
                        {
                            (CloneOf as ContactObject).contactObjectList = this.CloneList<ContactObject>(contactObjectList);
                        }
                    }
                }
                return contactObjectList;
            }
            set
            {
                contactObjectList = value;
            }
        }

        public static string ParseMobileContact(Contact c)
        {
            String result = string.Empty;
            // Handles only contacts of type ContactType.Mobile with a value; anything else gives
            // an empty string.
            if (c != null && c.TypeId == (long)ContactType.Mobile && !String.IsNullOrEmpty(c.ContactValue))
            {
                StringBuilder sb = new StringBuilder();

                // When a dial code Id is set but its code has no country, no prefix is added and
                // the number is built as for a domestic one.
                if (c.CountryDialCodeId.HasValue)
                {
                    // The "+" and dial code are added only when a country is set and it is not
                    // POL. Leading zeros and dashes are removed, so "0600-100-200" becomes
                    // "600100200", or "+49600100200" for dial code 49.
                    if (c.CountryDialCode.Country != null && !ADMCountryCode.POL.Equals(c.CountryDialCode.Country.CountryCode))
                    {
                        sb.Append("+");
                        sb.Append(c.CountryDialCode.DialCode.ToString());
                    }
                }
                // Only leading zeros of the stored value are removed, and only dashes are dropped
                // afterwards. Spaces, brackets or a leading plus in the stored value stay as they
                // are.
                sb.Append(c.ContactValue.TrimStart(new char[] {'0'}));
                result = sb.ToString().Replace("-", string.Empty);
            }
            return result;
        }

        public static string ParsePhoneContact(Contact c)
        {
            String result = string.Empty;
            // Same as ParseMobileContact, but for ContactType.Phone and with a "00" international
            // prefix instead of "+".
            if (c != null && c.TypeId == (long)ContactType.Phone && !String.IsNullOrEmpty(c.ContactValue))
            {
                StringBuilder sb = new StringBuilder();

                if (c.CountryDialCodeId.HasValue)
                {
                    if (c.CountryDialCode.Country != null && !ADMCountryCode.POL.Equals(c.CountryDialCode.Country.CountryCode))
                    {
                        sb.Append("00");
                        sb.Append(c.CountryDialCode.DialCode.ToString());
                    }
                }
                // Example: dial code 49 with value "030-1234" gives "0049" followed by "30-1234",
                // which becomes "0049301234" once the dashes are removed.
                sb.Append(c.ContactValue.TrimStart(new char[] {'0'}));
                result = sb.ToString().Replace("-", string.Empty);
            }
            return result;
        }

        /// <summary>
        /// co is dereferenced only for the listed subtypes, so it must not be null when one of
        /// those is passed.
        /// </summary>
        public static string GetPhoneForDial(ContactObject co, ContactSubType phoneSubType)
        {
            String result = string.Empty;
            // Subtypes not listed here return an empty string without looking at the contacts.
            switch (phoneSubType)
            {
                case ContactSubType.ManagamentStation:
                case ContactSubType.MSW:
                case ContactSubType.Central:
                case ContactSubType.PhonePrivate:
                case ContactSubType.PhoneAlarm:
                case ContactSubType.PhoneJob:
                    // Uses only the first contact marked as main for this type and subtype; if
                    // there is none, the null contact parses to an empty string.
                    result = ParsePhoneContact(co.FindMainContact(ContactType.Phone, phoneSubType));
                    break;
            }
            return result;
        }

        public static string GetMobileForDial(ContactObject co, ContactSubType mobileSubType)
        {
            String result = string.Empty;
            // Only the two mobile subtypes are looked up. Any other subtype returns an empty
            // string without reading the contacts.
            switch (mobileSubType)
            {
                case ContactSubType.MobilePrivate:
                case ContactSubType.MobileJob:
                    result = ParseMobileContact(co.FindMainContact(ContactType.Mobile, mobileSubType));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Zwraca numer komórkowy do wybierania. Najpierw sprawdza komórkę służbową, a następnie prywatną.
        /// </summary>
        public static string GetMobileForDial(ContactObject co)
        {
            // The private mobile is tried only when the job lookup gives an empty string, for
            // example when no job mobile is marked main or its value is empty.
            String result = ContactObject.GetMobileForDial(co, ContactSubType.MobileJob);
            if (String.IsNullOrEmpty(result))
            {
                result = ContactObject.GetMobileForDial(co, ContactSubType.MobilePrivate);
            }

            return result;
        }

        /// <summary>
        /// Unlike the enum overload, this one does not filter on MainContact. It always returns a
        /// new list, which is empty when nothing matches.
        /// </summary>
        public List<Contact> FindContact(ContactTypeDictionaryValue contactType, ContactSubTypeDictionaryValue contactSubType)
        {
            List<Contact> result = new List<Contact>();

            foreach (Contact c in ContactList)
            {
                // Comparison uses dictionary-value equality; a null filter matches every contact.
                if ((contactType == null || c.Type.Equals(contactType)) && (contactSubType == null || c.SubType.Equals(contactSubType)))
                {
                    result.Add(c);
                }
            }
            
            return result;
        }

        public List<Contact> FindContact(ContactType? contactType, ContactSubType? contactSubType)
        {
            // Delegates with mainOnly false, so every contact of the given type and subtype is
            // returned; a null argument skips that filter.
            return this.FindContact(contactType, contactSubType, false);
        }

        public Contact FindMainContact(ContactType contactType, ContactSubType contactSubType)
        {
            // When several contacts are marked main, the first one in ContactList order is
            // returned, so that order decides which number is dialled.
            List<Contact> tempList = this.FindContact(contactType, contactSubType, true);

            if (tempList.Count > 0)
            {
                return tempList[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// These checks read the fields directly, so unlike the properties they never call the DAO.
        /// </summary>
        public bool IsBsisPersonSet()
        {
            return (bsisPerson != null);
        }

        public bool IsContactObjectMPKSet()
        {
            return (contactObjectMPK != null);
        }

        public bool IsContactObjectDisabledSet()
        {
            return (contactObjectDisabled != null);
        }

        public bool IsContactObject2SpecialGroupSet()
        {
            return (contactObject2SpecialGroup != null);
        }
     
        public bool IsContactObjectGroupListSet()
        {
            return (contactObjectGroupList != null);
        }

        public bool IsContactObject2ContactObjectGroupListSet()
        {
            return (contactObject2ContactObjectGroupList != null);
        }

        
        public bool IsContactListSet()
        {
            return (contactList != null);
        }

        public bool IsContactObjectListSet()
        {
            return (contactObjectList != null);
        }

        public bool IsContactObject2ContactObjectListSet()
        {
            return (contactObject2ContactObjectList != null);
        }

        #endregion

        #region GettingEntityInfo

        public override string GetDBTableName()
        {
            return "SWD_PD_CONTACT_OBJECTS";
        }

        #endregion GettingEntityInfo

        #region BusinessMethods

        public bool CanBeDeleted(out String reason)
        {
            // The DAO decides whether the object can be deleted and fills reason; this method adds
            // no checks of its own.
            return ((IContactObjectDAO)this.DAO).CanDeleteContactObject(this, out reason);
        }

        public ContactObject CreateSimilar()
        {
            // Reading each lazy property forces it to load now, so the IsXxxSet checks on the
            // clone below see loaded data; without these reads, relations that were never touched
            // would be left out of the copy.
            if (this.ContactObjectMPK != null) ;
            if (this.ContactObjectDisabled != null) ;
            if (this.ContactObject2SpecialGroup != null) ;
            if (this.ContactObject2ContactObjectGroupList != null) ;
            if (this.ContactObject2ContactObjectList != null) ;
            foreach (Contact c in this.ContactList)
            {
                // Forces each contact's Contact2KOG link to load before cloning, for the same
                // reason as the reads above.
                if (c.Contact2KOG != null) ;
            }

            // The clone carries the loaded relations; every child then gets Id -1 and is
            // re-pointed at the copy, so a later save inserts new rows instead of updating the
            // source's rows.
            ContactObject result = (ContactObject)this.Clone();
            // The copy is not marked deleted, even when the source was.
            result.Deleted = false;
            // An Id of -1 marks the copy as not yet stored; the children below take this value as
            // their foreign key.
            result.Id = -1L;

            if (result.IsContactObject2ContactObjectListSet())
            {
                foreach (ContactObject2ContactObject co2co in result.ContactObject2ContactObjectList)
                {
                    co2co.Id = -1L;
                    // For an institution the copy takes the institution side of each link. For
                    // every other kind it takes the person side, and the other end keeps pointing
                    // at the original partner.
                    if (result.ContactObjectKind == ContactObjectKinds.Institution)
                    {
                        co2co.InstitutionContactObjectId = result.Id;
                        co2co.InstitutionContactObject = result;
                    }
                    else
                    {
                        co2co.PersonContactObjectId = result.Id;
                        co2co.PersonContactObject = result;
                    }
                }
            }

            if (result.IsContactObject2ContactObjectGroupListSet())
            {
                // Only the link Id and its owner are reset; the group each link refers to stays
                // the same.
                foreach (ContactObject2ContactObjectGroup kog in result.ContactObject2ContactObjectGroupList)
                {
                    kog.Id = -1L;
                    kog.ContactObjectId = result.Id;
                    kog.ContactObject = result;
                }
            }

            if (result.IsContactObject2SpecialGroupSet())
            {
                // The single-record relations follow the same rule: a new Id, then the owner key
                // and the owner reference both set to the copy.
                result.ContactObject2SpecialGroup.Id = -1L;
                result.ContactObject2SpecialGroup.ContactObjectId = result.Id;
                result.ContactObject2SpecialGroup.ContactObject = result;
            }

            if (result.IsContactObjectDisabledSet())
            {
                result.ContactObjectDisabled.Id = -1L;
                result.ContactObjectDisabled.DisabledContactObjectId = result.Id;
                result.ContactObjectDisabled.DisabledContactObject = result;
            }

            if (result.IsContactObjectMPKSet())
            {
                result.ContactObjectMPK.Id = -1L;
                result.ContactObjectMPK.ContactObjectId = result.Id;
                result.ContactObjectMPK.ContactObject = result;
            }

            // Contacts are rebound before their Contact2KOG links, because each link takes its
            // ContactId from the contact's Id, which has just been reset.
            if (result.IsContactListSet())
            {
                foreach (Contact c in result.ContactList)
                {
                    c.Id = -1L;
                    c.ContactObjectId = result.Id;
                    c.ContactObject = result;
                    // Only a Contact2KOG link that the contact already holds is reset. A contact
                    // without one is copied without a link.
                    if (c.IsContact2KOGSet())
                    {
                        c.Contact2KOG.Id = -1L;
                        // Contact is cleared before the new Id is set and then assigned again, so
                        // the link rebinds to the copied contact rather than to whatever it
                        // pointed at before.
                        c.Contact2KOG.Contact = null;
                        c.Contact2KOG.ContactId = c.Id;
                        c.Contact2KOG.Contact = c;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Odczytuje obiekt na podstawie identyfikatora BSIS.
        /// </summary>
        public bool ReadByBsisId()
        {
            EntityState state = base.State;
            // A cloned object cannot be read into; the Reading flag is held only for the duration
            // of the DAO call.
            if (state == EntityState.esCloned)
            {
                throw new Exceptions.ObjectClonedException("Nie można odczytać sklonowanego obiektu!");
            }

            this.Reading = true;
            // If the DAO throws, Reading stays true.
            bool stat = ((IContactObjectDAO)this.DAO).ReadByBsisId(this);
            this.Reading = false;
            if (stat)
            {
                // A failed read returns false and leaves the state as it was.
                SetState(EntityState.esRegular);
            }
            return stat;
        }

        #endregion BusinessMethods

        #region TransmittedCleaning
        /// <summary>
        /// The caller's transaction is passed on to the DAO unchanged; this method only guards the
        /// entity state and updates it when the save succeeds.
        /// </summary>
        public bool SaveNetAfterDeletion(System.Data.IDbTransaction transaction)
        {
            EntityState state = base.State;
            // Cloned objects and objects under active transfer are refused; only a successful save
            // moves the state to regular.
            if (state == EntityState.esCloned)
            {
                throw new Exceptions.ObjectClonedException("Nie można zapisać sklonowanego obiektu!");
            }
            else if (state == EntityState.esActiveTransfer)
            { throw new Exceptions.ObjectActiveTransferException("Nie można zapisać przekazywanego obiektu!"); }
            else
            {
                bool stat = ((IContactObjectDAO)this.DAO).SaveNetAfterDeletion(this, transaction);
                if (stat)
                {
                    // A false result from the DAO leaves the state as it was, so the caller can
                    // tell the outcome from the return value alone.
                    SetState(EntityState.esRegular);
                }
                return stat;
            }
        }
        #endregion TransmittedCleaning



        /// <summary>
        /// readOnly decides whether each loaded child is copied with CloneReadOnly or with Clone,
        /// and the same choice applies to every relation.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            ContactObject result = new ContactObject();
            // Copies base entity data, then every scalar field directly. The loaded-relation
            // fields are copied below; relations that were never loaded stay unloaded in the
            // clone.
            this.CloneEntity(result, readOnly);
            // The fields are assigned directly and bypass the setters, so building the clone makes
            // no SetChanged calls.
            result.contactObjectKind = this.contactObjectKind;
            result.academicTitleId = this.academicTitleId;
            result.rankId = this.rankId;
            result.name = this.name;
            result.firstName = this.firstName;
            result.surname = this.surname;
            result.personalDataSource = this.personalDataSource; 
            result.subTypeId = this.subTypeId;
            result.pesel = this.pesel;
            result.nip = this.nip;
            result.boundOUId = this.boundOUId;
            result.euNip = this.euNip;
            result.bsisPersonId = this.bsisPersonId;
            result.personalDataCollectOk = this.personalDataCollectOk;
            result.personalDataDate = this.personalDataDate;
            result.regon = this.regon;
    
            if (this.IsBsisPersonSet())
            {
                // The back-reference is detached during cloning so the child's clone does not walk
                // back into this object, and it is restored to this afterwards; the same detach,
                // clone and restore pattern repeats for each relation below.
                this.bsisPerson.ContactObject = null;
                if (readOnly)
                {
                    BSISPerson newObj = (BSISPerson)this.bsisPerson.CloneReadOnly();
                    newObj.ContactObject = result;
                    result.bsisPerson = newObj;
                }
                else
                {
                    BSISPerson newObj = (BSISPerson)this.bsisPerson.Clone();
                    newObj.ContactObject = result;
                    result.bsisPerson = newObj;
                }
                this.bsisPerson.ContactObject = this;
            }

            if (this.IsContactObjectMPKSet())
            {
                this.contactObjectMPK.ContactObject = null;
                if (readOnly)
                {
                    ContactObjectMPK newObj = (ContactObjectMPK)this.contactObjectMPK.CloneReadOnly();
                    newObj.ContactObject = result;
                    result.contactObjectMPK = newObj;
                }
                else
                {
                    ContactObjectMPK newObj = (ContactObjectMPK)this.contactObjectMPK.Clone();
                    newObj.ContactObject = result;
                    result.contactObjectMPK = newObj;
                }
                this.contactObjectMPK.ContactObject = this;
            }

            if (this.IsContactObjectDisabledSet())
            {
                this.contactObjectDisabled.DisabledContactObject = null;
                if (readOnly)
                {
                    ContactObjectDisabled newObj = (ContactObjectDisabled)this.contactObjectDisabled.CloneReadOnly();
                    newObj.DisabledContactObject = result;
                    result.contactObjectDisabled = newObj;
                }
                else
                {
                    ContactObjectDisabled newObj = (ContactObjectDisabled)this.contactObjectDisabled.Clone();
                    newObj.DisabledContactObject = result;
                    result.contactObjectDisabled = newObj;
                }
                this.contactObjectDisabled.DisabledContactObject = this;
            }

            if (this.IsContactObject2SpecialGroupSet())
            {
                this.contactObject2SpecialGroup.ContactObject = null;
                if (readOnly)
                {
                    ContactObject2SpecialGroup newObj = (ContactObject2SpecialGroup)this.contactObject2SpecialGroup.CloneReadOnly();
                    newObj.ContactObject = result;
                    result.contactObject2SpecialGroup = newObj;
                }
                else
                {
                    ContactObject2SpecialGroup newObj = (ContactObject2SpecialGroup)this.contactObject2SpecialGroup.Clone();
                    newObj.ContactObject = result;
                    result.contactObject2SpecialGroup = newObj;
                }
                this.contactObject2SpecialGroup.ContactObject = this;
            }

            if (this.IsContactListSet())
            {
                // The list is rebuilt, so the clone never shares the list instance or its elements
                // with the source.
                result.contactList = new List<Contact>();
                // Each contact is detached, cloned and reattached one at a time, so within this
                // loop only the current contact is ever detached from the source.
                foreach (Contact obj in this.contactList)
                {
                    obj.ContactObject = null;
                    if (readOnly)
                    {
                        Contact newObj = (Contact)obj.CloneReadOnly();
                        newObj.ContactObject = result;
                        result.contactList.Add(newObj);
                    }
                    else
                    {
                        Contact newObj = (Contact)obj.Clone();
                        newObj.ContactObject = result;
                        result.contactList.Add(newObj);
                    }
                    obj.ContactObject = this;
                }
            }

            if (this.IsContactObject2ContactObjectListSet())
            {
                result.contactObject2ContactObjectList = new List<ContactObject2ContactObject>();
                foreach (ContactObject2ContactObject obj in this.contactObject2ContactObjectList)
                {
                    // Only Institution and Person kinds are handled here; for any other kind the
                    // result list stays empty even though the source list is loaded.
                    if (this.contactObjectKind == ContactObjectKinds.Institution)
                    {
                        obj.InstitutionContactObject = null;
                        if (readOnly)
                        {
                            ContactObject2ContactObject newObj = (ContactObject2ContactObject)obj.CloneReadOnly();
                            newObj.InstitutionContactObject = result;
                            result.contactObject2ContactObjectList.Add(newObj);
                        }
                        else
                        {
                            ContactObject2ContactObject newObj = (ContactObject2ContactObject)obj.Clone();
                            newObj.InstitutionContactObject = result;
                            result.contactObject2ContactObjectList.Add(newObj);
                        }
                        obj.InstitutionContactObject = this;
                    }
                    else if (this.contactObjectKind == ContactObjectKinds.Person)
                    {
                        obj.PersonContactObject = null;
                        if (readOnly)
                        {
                            ContactObject2ContactObject newObj = (ContactObject2ContactObject)obj.CloneReadOnly();
                            newObj.PersonContactObject = result;
                            result.contactObject2ContactObjectList.Add(newObj);
                        }
                        else
                        {
                            ContactObject2ContactObject newObj = (ContactObject2ContactObject)obj.Clone();
                            newObj.PersonContactObject = result;
                            result.contactObject2ContactObjectList.Add(newObj);
                        }
                        obj.PersonContactObject = this;
                    }
                }
            }

            if (this.IsContactObject2ContactObjectGroupListSet())
            {
                result.contactObject2ContactObjectGroupList = new List<ContactObject2ContactObjectGroup>();
                foreach (ContactObject2ContactObjectGroup obj in this.contactObject2ContactObjectGroupList)
                {
                    obj.ContactObject = null;
                    if (readOnly)
                    {
                        ContactObject2ContactObjectGroup newObj = (ContactObject2ContactObjectGroup)obj.CloneReadOnly();
                        newObj.ContactObject = result;
                        result.contactObject2ContactObjectGroupList.Add(newObj);
                    }
                    else
                    {
                        ContactObject2ContactObjectGroup newObj = (ContactObject2ContactObjectGroup)obj.Clone();
                        newObj.ContactObject = result;
                        result.contactObject2ContactObjectGroupList.Add(newObj);
                    }
                    obj.ContactObject = this;
                }
            }

            return result;
        }



        #region PrivateMethods
        /// <summary>
        /// Shared by the public enum overload and FindMainContact. Each filter applies only when it
        /// is given, and a contact is kept only if it passes every filter that applies.
        /// </summary>
        private List<Contact> FindContact(ContactType? contactType, ContactSubType? contactSubType, bool mainOnly)
        {
            List<Contact> result = new List<Contact>();

            // Enumerating ContactList triggers the lazy DAO load.
            foreach (Contact c in ContactList)
            {
                // cont starts true and any failing filter clears it. The checks do not stop early,
                // so later filters are still evaluated after an earlier one fails.
                bool cont = true;

                // Filters compare the enum's numeric value with the dictionary Id, so the enum
                // values must equal the dictionary ids.
                if (contactType.HasValue && c.Type.Id != Convert.ToInt64(contactType.Value))
                {
                    cont = false;
                }

                if (contactSubType.HasValue && c.SubType.Id != Convert.ToInt64(contactSubType.Value))
                {
                    cont = false;
                }

                // With mainOnly true, a contact whose MainContact is false is dropped. Combined
                // with the type and subtype filters, this gives the main contacts of one kind.
                if (mainOnly && c.MainContact == false)
                {
                    cont = false;
                }

                if (cont)
                {
                    result.Add(c);
                }
            }

            return result;
        }
        #endregion

    }
}
