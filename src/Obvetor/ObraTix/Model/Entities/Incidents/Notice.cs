/*
 * Holds one emergency notice as a persistent entity: who sent it and to which unit, the source
 * person with their phone and address, the event location, free text, and links to incidents,
 * informed services and recordings. Scalar properties wrap private fields, and each setter reports
 * the old and new value through SetChanged before storing. Id-backed properties resolve their
 * objects through the DataFramework dictionaries on every read. ParentNotice and SrcContact build
 * and Read an entity for the stored id, and the five lists are loaded once through the notice DAO.
 * The IsXxxSet checks let InternalClone copy only what is already in memory, and each id must be
 * set before its object is assigned.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// Emergency notice entity stored in SWD_INC_NOTICES. Scalar setters report each change through
    /// SetChanged before storing the value. Related dictionary and organisation-unit objects are
    /// looked up from their ids on every read and are never cached here. The parent notice, the
    /// source contact and the child lists are loaded lazily and cached in fields.
    /// </summary>
    public class Notice : StandardPersistentEntity
    {
        #region Private fields
        /// <summary>
        /// Scalar backing fields are written only by their property setters, by InternalClone and
        /// by the constructor. Only the setters go through SetChanged.
        /// </summary>
        private string noticeNo;
        /// <summary>
        /// The nullable id is the persisted reference. The parentNotice field below is just a cache
        /// of the object read for that id, and it can be null while the id is set.
        /// </summary>
        private Nullable<long> parentNoticeId;
        private Notice parentNotice;
        private bool external;
        private string extIncidentNo;
        private string extIncidentType;
        /// <summary>
        /// Unlike the other reference ids, this one is a plain long. A notice whose service was
        /// never set therefore holds 0 rather than null.
        /// </summary>
        private long fromServiceId;
        private Nullable<long> fromOuId;
        private Nullable<long> extOrigToOuId;
        private Nullable<long> toOuId;
        private string recipientName;
        /// <summary>
        /// Until assigned, this holds the enum's zero value, and srcTime below holds
        /// DateTime.MinValue, because neither is nullable.
        /// </summary>
        private NoticeSourceKind srcType;
        private DateTime srcTime;
        private string srcName;
        private string srcSurname;
        private Nullable<long> srcReliabilityCatId;
        private string srcPhoneRaw;
        private string srcPhoneCcode;
        private Nullable<long> srcPhoneCcodeId;
        private string srcPhoneNo;
        private string srcPhoneExt;
        /// <summary>
        /// Null here means no phone kind was recorded. It is not a member of the enum.
        /// </summary>
        private Nullable<NoticeSourcePhoneKind> srcPhoneKind;
        private string srcLinename;
        private Nullable<long> srcAdmId;
        private string srcDelegature;
        private string srcLocality;
        private string srcSubcity;
        private string srcStreet;
        private string srcAddrPoint;
        private string srcApartment;
        private string srcFloor;
        /// <summary>
        /// The floor is kept twice, as free text in srcFloor and as a numeric level here. Neither
        /// is derived from the other.
        /// </summary>
        private Nullable<short> srcFloorLevel;
        /// <summary>
        /// This follows the same id and cache pairing as parentNoticeId and parentNotice.
        /// </summary>
        private Nullable<long> srcContactId;
        private Contact srcContact;
        private Nullable<long> srcObjectId;
        private string srcObjectName;
        /// <summary>
        /// Coordinates are plain doubles. No range or pairing check is made, so one can be set
        /// without the other.
        /// </summary>
        private Nullable<double> srcLongitude;
        private Nullable<double> srcLatitude;
        /// <summary>
        /// The loc fields mirror the src address fields one for one, so LocFullLocality can apply
        /// the same formatting as SrcFullLocality.
        /// </summary>
        private Nullable<long> locAdmId;
        private string locDelegature;
        private string locLocality;
        private string locSubcity;
        private string locStreet;
        private string locAddrPoint;
        private string locApartment;
        private string locFloor;
        private Nullable<short> locFloorLevel;
        private Nullable<long> locObjectId;
        private string locObjectName;
        private Nullable<double> locLongitude;
        private Nullable<double> locLatitude;
        private string description;
        /// <summary>
        /// Count supplied from outside, for example by a query that only counted rows. When it
        /// stays null, the count comes from the informed-service list, which loads that list.
        /// </summary>
        private Nullable<int> informedServiceCount;
        /// <summary>
        /// Each lazily loaded list stays null until it is first read or assigned. The IsXxxSet
        /// methods and InternalClone rely on that null to mean "not loaded".
        /// </summary>
        private List<Incident2Notice> incident2NoticeList;
        private List<Incident> incidentList;
        private List<NoticeInformedService> noticeInformedServiceList;
        private List<NoticeRecording> noticeRecordingList;
        private List<Notice2NoticeRecording> notice2NoticeRecordingList;
        /// <summary>
        /// The road fields are declared after the lists but are plain scalars. InternalClone copies
        /// them with the other location fields.
        /// </summary>
        private string locRoadNumber;
        private Nullable<double> locRoadChainage;
        private Nullable<short> exSinSn1;
        private Nullable<short> exSinSn2;
        private Nullable<long> exSinN1;
        private Nullable<long> exSinN2;
        private string exSinS1;
        private string exSinS2;
        private string dataMetadata;
        /// <summary>
        /// The constructor sets this to 1 directly, so a new notice does not report its version as
        /// a change.
        /// </summary>
        private Nullable<int> dataVersion;


        #endregion

        #region Attribute description
        /// <summary>
        /// The ExSin fields are plain pass-through values. This class gives them no meaning and
        /// checks nothing on them.
        /// </summary>
        public Nullable<short> ExSinSn1
        {
            get
            {
                return this.exSinSn1;
            }
            set
            {
                // The current field value is passed before it is overwritten. If the order were
                // reversed, SetChanged would receive the new value twice and could not see the
                // difference.
                this.SetChanged(this.exSinSn1, value);
                this.exSinSn1 = value;
            }
        }

        public Nullable<short> ExSinSn2
        {
            get
            {
                return this.exSinSn2;
            }
            set
            {
                this.SetChanged(this.exSinSn2, value);
                this.exSinSn2 = value;
            }
        }

        public Nullable<long> ExSinN1
        {
            get
            {
                return this.exSinN1;
            }
            set
            {
                this.SetChanged(this.exSinN1, value);
                this.exSinN1 = value;
            }
        }

        public Nullable<long> ExSinN2
        {
            get
            {
                return this.exSinN2;
            }
            set
            {
                this.SetChanged(this.exSinN2, value);
                this.exSinN2 = value;
            }
        }

        public string ExSinS1
        {
            get
            {
                return this.exSinS1;
            }
            set
            {
                this.SetChanged(this.exSinS1, value);
                this.exSinS1 = value;
            }
        }

        public string ExSinS2
        {
            get
            {
                return this.exSinS2;
            }
            set
            {
                this.SetChanged(this.exSinS2, value);
                this.exSinS2 = value;
            }
        }

        /// <summary>
        /// Wersja danych
        /// 
        /// </summary>
        public Nullable<int> DataVersion
        {
            get
            {
                return this.dataVersion;
            }
            set
            {
                // A change made here goes through SetChanged, unlike the initial 1 written by the
                // constructor.
                this.SetChanged(this.dataVersion, value);
                this.dataVersion = value;
            }
        }

        public string DataMetadata
        {
            get
            {
                return this.dataMetadata;
            }
            set
            {
                this.SetChanged(this.dataMetadata, value);
                this.dataMetadata = value;
            }
        }

        public string LocRoadNumber
        {
            get
            {
                return this.locRoadNumber;
            }
            set
            {
                this.SetChanged(this.locRoadNumber, value);
                this.locRoadNumber = value;
            }
        }

        /// <summary>
        /// Kilometr drogi wg GDDKiA
        /// </summary>
        public Nullable<double> LocRoadChainage
        {
            get
            {
                return this.locRoadChainage;
            }
            set
            {
                // This is stored as given, with no rounding or range check.
                this.SetChanged(this.locRoadChainage, value);
                this.locRoadChainage = value;
            }
        }

        /// <summary>
        /// Numer zgłoszenia
        /// </summary>
        public string NoticeNo
        {
            get
            {
                return this.noticeNo;
            }
            set
            {
                // No format or uniqueness check is made here. Any string, including null, is
                // accepted.
                this.SetChanged(this.noticeNo, value);
                this.noticeNo = value;
            }
        }

        public Nullable<long> ParentNoticeId
        {
            get
            {
                return this.parentNoticeId;
            }
            set
            {
                // Changing the id leaves the cached ParentNotice in place. The getter compares the
                // cached Id with the new id and reads again on its next access, so
                // IsParentNoticeSet reports the old object until then.
                this.SetChanged(this.parentNoticeId, value);
                this.parentNoticeId = value;
            }
        }

        /// <summary>
        /// The getter writes to the cache, so reading this property can change what
        /// IsParentNoticeSet and InternalClone see afterwards.
        /// </summary>
        public Notice ParentNotice
        {
            get
            {
                // A null id always clears the cached parent, even one assigned earlier, so the id
                // is the single source of truth.
                if (this.parentNoticeId == null)
                    this.parentNotice = null;
                else if (this.parentNotice == null || (this.parentNotice != null && !this.parentNotice.Id.Equals(this.parentNoticeId.Value)))
                {
                    // A new Notice carrying only the stored id is filled by Read. For example,
                    // with id 42 and a cached parent whose Id is 17, the cached object is
                    // discarded and notice 42 is read.
                    this.parentNotice = new Notice();
                    this.parentNotice.Id = this.parentNoticeId.Value;
                    // If Read fails, the getter returns null and caches nothing. The next access
                    // tries the database again.
                    if (!this.parentNotice.Read())
                        this.parentNotice = null;
                }
                // When the id is null or Read failed, this returns null. Callers must check for
                // null even when ParentNoticeId has a value.
                return this.parentNotice;
            }
            set
            {
                // Only an object whose Id equals the stored id may be attached, so set
                // ParentNoticeId first. While ParentNoticeId is null, any non-null value throws,
                // because the lifted comparison with null counts as not equal. Null is always
                // accepted.
                if (value != null)
                  if (value.Id != this.parentNoticeId)
                      throw new System.ArgumentException("Ustawiany obiekt ParentNotice ma inny Id niż zapisany!", "ParentNotice");
                // Assigning the object does not call SetChanged. Only the id is tracked as a
                // change.
                this.parentNotice = value;
            }
        }

        public bool External
        {
            get
            {
                return this.external;
            }
            set
            {
                // A bool cannot be null, so a notice that never set this is reported as not
                // external.
                this.SetChanged(this.external, value);
                this.external = value;
            }
        }

        public string ExtIncidentNo
        {
            get
            {
                return this.extIncidentNo;
            }
            set
            {
                this.SetChanged(this.extIncidentNo, value);
                this.extIncidentNo = value;
            }
        }

        public string ExtIncidentType
        {
            get
            {
                return this.extIncidentType;
            }
            set
            {
                this.SetChanged(this.extIncidentType, value);
                this.extIncidentType = value;
            }
        }

        public long FromServiceId
        {
            get
            {
                return this.fromServiceId;
            }
            set
            {
                // The FromService lookup depends only on this id. Changing it changes what the
                // next FromService read returns, with nothing cached to clear.
                this.SetChanged(this.fromServiceId, value);
                this.fromServiceId = value;
            }
        }

        /// <summary>
        /// There is no null guard here, because the id cannot be null. A notice whose service id
        /// was never set asks the dictionary for id 0.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.Dictionaries.OUServiceDictionaryValue FromService
        {
            get
            {
                // This is resolved through the dictionary on every access and is not cached on the
                // entity.
                return DataFramework.GenericDictionaryFramework.GetValueById<Obvetor.ObraTix.Model.Entities.Dictionaries.OUServiceDictionaryValue>(this.fromServiceId);
            }
        }

        public Nullable<long> FromOuId
        {
            get
            {
                return this.fromOuId;
            }
            set
            {
                this.SetChanged(this.fromOuId, value);
                this.fromOuId = value;
            }
        }

        /// <summary>
        /// This returns null when no unit id is set. Otherwise the lookup is repeated on each read.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit FromOU
        {
            get
            {
                if (this.fromOuId != null)
                    return DataFramework.OUDictionaryFramework.GetOUById(this.fromOuId.Value);
                else
                    return null;
            }
        }

        public Nullable<long> ExtOrigToOuId
        {
            get
            {
                return this.extOrigToOuId;
            }
            set
            {
                this.SetChanged(this.extOrigToOuId, value);
                this.extOrigToOuId = value;
            }
        }

        /// <summary>
        /// This uses the same pattern as FromOU. A null id returns null without calling the unit
        /// dictionary, and each read repeats the lookup.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit ExtOrigToOU
        {
            get
            {
                if (this.extOrigToOuId != null)
                    return DataFramework.OUDictionaryFramework.GetOUById(this.extOrigToOuId.Value);
                else
                    return null;
            }
        }

        public Nullable<long> ToOuId
        {
            get
            {
                return this.toOuId;
            }
            set
            {
                this.SetChanged(this.toOuId, value);
                this.toOuId = value;
            }
        }

        /// <summary>
        /// This is resolved from ToOuId at read time, so setting ToOuId is enough to change the
        /// unit returned here.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit ToOU
        {
            get
            {
                if (this.toOuId != null)
                    return DataFramework.OUDictionaryFramework.GetOUById(this.toOuId.Value);
                else
                    return null;
            }
        }

        public string RecipientName
        {
            get
            {
                return this.recipientName;
            }
            set
            {
                this.SetChanged(this.recipientName, value);
                this.recipientName = value;
            }
        }

        public NoticeSourceKind SrcType
        {
            get
            {
                return this.srcType;
            }
            set
            {
                this.SetChanged(this.srcType, value);
                this.srcType = value;
            }
        }

        /// <summary>
        /// The time is stored as given. No time-zone or kind conversion is applied.
        /// </summary>
        public DateTime SrcTime
        {
            get
            {
                return this.srcTime;
            }
            set
            {
                this.SetChanged(this.srcTime, value);
                this.srcTime = value;
            }
        }

        public string SrcName
        {
            get
            {
                return this.srcName;
            }
            set
            {
                this.SetChanged(this.srcName, value);
                this.srcName = value;
            }
        }

        public string SrcSurname
        {
            get
            {
                return this.srcSurname;
            }
            set
            {
                this.SetChanged(this.srcSurname, value);
                this.srcSurname = value;
            }
        }

        public Nullable<long> SrcReliabilityCatId
        {
            get
            {
                return this.srcReliabilityCatId;
            }
            set
            {
                this.SetChanged(this.srcReliabilityCatId, value);
                this.srcReliabilityCatId = value;
            }
        }

        /// <summary>
        /// This uses the untyped dictionary lookup, so the caller gets the abstract value type.
        /// </summary>
        public Abstract.Dictionaries.AbstractSimpleDictionaryValue SrcReliabilityCategory
        {
            get
            {
                if (this.srcReliabilityCatId != null)
                    return DataFramework.GenericDictionaryFramework.GetValueById(this.srcReliabilityCatId.Value);
                else
                    return null;
            }
        }

        /// <summary>
        /// The raw phone text and the split parts are independent fields. Setting one never updates
        /// the others, so callers must keep them consistent.
        /// </summary>
        public string SrcPhoneRaw
        {
            get
            {
                return this.srcPhoneRaw;
            }
            set
            {
                this.SetChanged(this.srcPhoneRaw, value);
                this.srcPhoneRaw = value;
            }
        }

        /// <summary>
        /// The text code and SrcPhoneCcodeId are not linked. SrcPhoneCountryDialCode reads only the
        /// id, so changing this text does not change the value returned there.
        /// </summary>
        public string SrcPhoneCcode
        {
            get
            {
                return this.srcPhoneCcode;
            }
            set
            {
                this.SetChanged(this.srcPhoneCcode, value);
                this.srcPhoneCcode = value;
            }
        }

        public Nullable<long> SrcPhoneCcodeId
        {
            get
            {
                return this.srcPhoneCcodeId;
            }
            set
            {
                this.SetChanged(this.srcPhoneCcodeId, value);
                this.srcPhoneCcodeId = value;
            }
        }

        /// <summary>
        /// The typed lookup returns the dial-code value class directly, unlike
        /// SrcReliabilityCategory, which uses the untyped call.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.Dictionaries.CountryDialCodeDictionaryValue SrcPhoneCountryDialCode
        {
            get
            {
                if (this.srcPhoneCcodeId != null)
                    return DataFramework.GenericDictionaryFramework.GetValueById<Obvetor.ObraTix.Model.Entities.Dictionaries.CountryDialCodeDictionaryValue>(this.srcPhoneCcodeId.Value);
                else
                    return null;
            }
        }

        public string SrcPhoneNo
        {
            get
            {
                return this.srcPhoneNo;
            }
            set
            {
                this.SetChanged(this.srcPhoneNo, value);
                this.srcPhoneNo = value;
            }
        }

        public string SrcPhoneExt
        {
            get
            {
                return this.srcPhoneExt;
            }
            set
            {
                this.SetChanged(this.srcPhoneExt, value);
                this.srcPhoneExt = value;
            }
        }

        /// <summary>
        /// Like the other setters, this reports a change from null to a value and back through
        /// SetChanged.
        /// </summary>
        public Nullable<NoticeSourcePhoneKind> SrcPhoneKind
        {
            get
            {
                return this.srcPhoneKind;
            }
            set
            {
                this.SetChanged(this.srcPhoneKind, value);
                this.srcPhoneKind = value;
            }
        }

        public string SrcLinename
        {
            get
            {
                return this.srcLinename;
            }
            set
            {
                this.SetChanged(this.srcLinename, value);
                this.srcLinename = value;
            }
        }

        public Nullable<long> SrcAdmId
        {
            get
            {
                return this.srcAdmId;
            }
            set
            {
                this.SetChanged(this.srcAdmId, value);
                this.srcAdmId = value;
            }
        }

        /// <summary>
        /// The administrative unit is fetched from AdmDictionaryFramework for each read. A null id
        /// skips the call and returns null.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.Dictionaries.ADM SrcAdm
        {
            get
            {
                if (this.srcAdmId != null)
                    return DataFramework.AdmDictionaryFramework.GetADM(this.srcAdmId.Value);
                else
                    return null;
            }
        }

        public string SrcDelegature
        {
            get
            {
                return this.srcDelegature;
            }
            set
            {
                this.SetChanged(this.srcDelegature, value);
                this.srcDelegature = value;
            }
        }

        public string SrcLocality
        {
            get
            {
                return this.srcLocality;
            }
            set
            {
                this.SetChanged(this.srcLocality, value);
                this.srcLocality = value;
            }
        }

        /// <summary>
        /// Appends the delegature and subcity in brackets after the locality, using only the parts
        /// that are non-empty. Example: locality "A", delegature "B", subcity "C" gives "A (B/C)".
        /// With only subcity "C" it gives "A (C)", and with neither it gives just "A". A null
        /// locality gives an empty prefix, because string concatenation treats null as an empty
        /// string.
        /// </summary>
        public string SrcFullLocality
        {
            get
            {
                string delegatura = String.Empty;

                // IsNullOrEmpty treats only null and "" as missing, so whitespace counts as
                // present. For example, locality "A", delegature null and subcity " " gives "A (
                // )".
                if (!String.IsNullOrEmpty(this.srcDelegature) && !String.IsNullOrEmpty(this.srcSubcity))
                    delegatura = " (" + this.srcDelegature + "/" + this.srcSubcity + ")";
                else if (!String.IsNullOrEmpty(this.srcDelegature))
                    delegatura = " (" + this.srcDelegature + ")";
                else if (!String.IsNullOrEmpty(this.srcSubcity))
                    delegatura = " (" + this.srcSubcity + ")";

                // When the locality is null, the result can start with a space. For example,
                // delegature "B" alone returns " (B)".
                return this.srcLocality + delegatura;
            }
        }


        public string SrcSubcity
        {
            get
            {
                return this.srcSubcity;
            }
            set
            {
                this.SetChanged(this.srcSubcity, value);
                this.srcSubcity = value;
            }
        }

        public string SrcStreet
        {
            get
            {
                return this.srcStreet;
            }
            set
            {
                this.SetChanged(this.srcStreet, value);
                this.srcStreet = value;
            }
        }

        public string SrcAddrPoint
        {
            get
            {
                return this.srcAddrPoint;
            }
            set
            {
                this.SetChanged(this.srcAddrPoint, value);
                this.srcAddrPoint = value;
            }
        }

        public string SrcApartment
        {
            get
            {
                return this.srcApartment;
            }
            set
            {
                this.SetChanged(this.srcApartment, value);
                this.srcApartment = value;
            }
        }

        public string SrcFloor
        {
            get
            {
                return this.srcFloor;
            }
            set
            {
                this.SetChanged(this.srcFloor, value);
                this.srcFloor = value;
            }
        }

        public Nullable<short> SrcFloorLevel
        {
            get
            {
                return this.srcFloorLevel;
            }
            set
            {
                this.SetChanged(this.srcFloorLevel, value);
                this.srcFloorLevel = value;
            }
        }

        public Nullable<long> SrcContactId
        {
            get
            {
                return this.srcContactId;
            }
            set
            {
                this.SetChanged(this.srcContactId, value);
                // As with ParentNoticeId, changing the id leaves the cached contact until the
                // SrcContact getter sees the mismatch.
                this.srcContactId = value;
            }
        }

        /// <summary>
        /// Works the same way as ParentNotice. A null id clears the cache, a mismatched or missing
        /// cached object is re-read, and a failed Read yields null.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.Contacts.Contact SrcContact
        {
            get
            {
                if (this.srcContactId == null)
                    this.srcContact = null;
                else if (this.srcContact == null || (this.srcContact != null && !this.srcContact.Id.Equals(this.srcContactId.Value)))
                {
                    // The contact is built with the stored id and filled by Read. For example, id
                    // 8 with a cached contact of Id 5 reads contact 8 and replaces the cache.
                    this.srcContact = new Contact();
                    this.srcContact.Id = this.srcContactId.Value;
                    if (!this.srcContact.Read())
                        this.srcContact = null;
                }
                // A failed Read leaves the cache null, so the next access queries the database
                // again instead of remembering the failure.
                return this.srcContact;
            }
            set
            {
                // The assigned contact must carry the same Id as SrcContactId. With a null id, any
                // non-null contact throws.
                if (value != null)
                  if (value.Id != this.srcContactId)
                      throw new System.ArgumentException("Ustawiany obiekt SrcContact ma inny Id niż zapisany!", "SrcContact");
                this.srcContact = value;
            }
        }

        public Nullable<long> SrcObjectId
        {
            get
            {
                return this.srcObjectId;
            }
            set
            {
                this.SetChanged(this.srcObjectId, value);
                this.srcObjectId = value;
            }
        }

        /// <summary>
        /// The element is fetched from KOGDictionaryFramework by id on each read, with null
        /// returned when no id is set.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.KOG.KOGElement SrcObject
        {
            get
            {
                if (this.srcObjectId != null)
                    return DataFramework.KOGDictionaryFramework.GetKOGElementById(this.srcObjectId.Value);
                else
                    return null;
            }
        }

        /// <summary>
        /// The name is stored separately and is not taken from the element SrcObject returns.
        /// Setting SrcObjectId does not update it.
        /// </summary>
        public string SrcObjectName
        {
            get
            {
                return this.srcObjectName;
            }
            set
            {
                this.SetChanged(this.srcObjectName, value);
                this.srcObjectName = value;
            }
        }

        public Nullable<double> SrcLongitude
        {
            get
            {
                return this.srcLongitude;
            }
            set
            {
                this.SetChanged(this.srcLongitude, value);
                this.srcLongitude = value;
            }
        }

        public Nullable<double> SrcLatitude
        {
            get
            {
                return this.srcLatitude;
            }
            set
            {
                this.SetChanged(this.srcLatitude, value);
                this.srcLatitude = value;
            }
        }

        /// <summary>
        /// The location unit id is independent of SrcAdmId. The two addresses can point to
        /// different units.
        /// </summary>
        public Nullable<long> LocAdmId
        {
            get
            {
                return this.locAdmId;
            }
            set
            {
                this.SetChanged(this.locAdmId, value);
                this.locAdmId = value;
            }
        }

        public Obvetor.ObraTix.Model.Entities.Dictionaries.ADM LocAdm
        {
            get
            {
                if (this.locAdmId != null)
                    return DataFramework.AdmDictionaryFramework.GetADM(this.locAdmId.Value);
                else
                    return null;
            }
        }

        public string LocDelegature
        {
            get
            {
                return this.locDelegature;
            }
            set
            {
                this.SetChanged(this.locDelegature, value);
                this.locDelegature = value;
            }
        }

        public string LocLocality
        {
            get
            {
                return this.locLocality;
            }
            set
            {
                this.SetChanged(this.locLocality, value);
                this.locLocality = value;
            }
        }

        /// <summary>
        /// This is the same formatting rule as SrcFullLocality, applied to the event location
        /// fields.
        /// </summary>
        public string LocFullLocality
        {
            get
            {
                string delegatura = String.Empty;

                if (!String.IsNullOrEmpty(this.locDelegature) && !String.IsNullOrEmpty(this.locSubcity))
                    delegatura = " (" + this.locDelegature + "/" + this.locSubcity + ")";
                else if (!String.IsNullOrEmpty(this.locDelegature))
                    delegatura = " (" + this.locDelegature + ")";
                else if (!String.IsNullOrEmpty(this.locSubcity))
                    delegatura = " (" + this.locSubcity + ")";

                // The same null-locality and whitespace cases as in SrcFullLocality apply, read
                // from the loc fields.
                return this.locLocality + delegatura;
            }
        }


        public string LocSubcity
        {
            get
            {
                return this.locSubcity;
            }
            set
            {
                this.SetChanged(this.locSubcity, value);
                this.locSubcity = value;
            }
        }

        public string LocStreet
        {
            get
            {
                return this.locStreet;
            }
            set
            {
                this.SetChanged(this.locStreet, value);
                this.locStreet = value;
            }
        }

        public string LocAddrPoint
        {
            get
            {
                return this.locAddrPoint;
            }
            set
            {
                this.SetChanged(this.locAddrPoint, value);
                this.locAddrPoint = value;
            }
        }

        public string LocApartment
        {
            get
            {
                return this.locApartment;
            }
            set
            {
                this.SetChanged(this.locApartment, value);
                this.locApartment = value;
            }
        }

        public string LocFloor
        {
            get
            {
                return this.locFloor;
            }
            set
            {
                this.SetChanged(this.locFloor, value);
                this.locFloor = value;
            }
        }

        public Nullable<short> LocFloorLevel
        {
            get
            {
                return this.locFloorLevel;
            }
            set
            {
                this.SetChanged(this.locFloorLevel, value);
                this.locFloorLevel = value;
            }
        }

        public Nullable<long> LocObjectId
        {
            get
            {
                return this.locObjectId;
            }
            set
            {
                this.SetChanged(this.locObjectId, value);
                this.locObjectId = value;
            }
        }

        public Obvetor.ObraTix.Model.Entities.KOG.KOGElement LocObject
        {
            get
            {
                if (this.locObjectId != null)
                    return DataFramework.KOGDictionaryFramework.GetKOGElementById(this.locObjectId.Value);
                else
                    return null;
            }
        }

        public string LocObjectName
        {
            get
            {
                return this.locObjectName;
            }
            set
            {
                this.SetChanged(this.locObjectName, value);
                this.locObjectName = value;
            }
        }

        public Nullable<double> LocLongitude
        {
            get
            {
                return this.locLongitude;
            }
            set
            {
                this.SetChanged(this.locLongitude, value);
                this.locLongitude = value;
            }
        }

        public Nullable<double> LocLatitude
        {
            get
            {
                return this.locLatitude;
            }
            set
            {
                this.SetChanged(this.locLatitude, value);
                this.locLatitude = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.SetChanged(this.description, value);
                // This is free text, stored as given. No length limit is applied here.
                this.description = value;
            }
        }

        /// <summary>
        /// Returns the explicit count when one was set. Otherwise it returns the size of the
        /// informed-service list, which may hit the database on first read.
        /// </summary>
        public int InformedServiceCount
        {
            #region Getter
            get
            {
                 // An explicit count wins over the list. For example, after setting 5 while the
                 // loaded list holds 3 items, this returns 5.
                 if (this.informedServiceCount != null)
                    return this.informedServiceCount.Value;
                 
                 // This goes through the list property, so on an entity with no list cached it
                 // runs the DAO query and keeps the loaded list for later reads.
                 return this.NoticeInformedServiceList.Count;
            }
            #endregion

            #region Setter
            // The setter does not call SetChanged, so this count is never reported as a changed
            // attribute. Once set, it overrides the list count until the entity is replaced.
            set
            {
                // The property type is int, so this setter can never put the field back to null.
                // Any value, including 0, disables the list-based count.
                this.informedServiceCount = value;
            }
            #endregion
        }

        #endregion

        #region Incident2NoticeList property description
        /// <summary>
        /// All five list properties share one pattern. The first read asks the notice DAO, the
        /// result is cached in its field, and later reads return that same list instance.
        /// </summary>
        public List<Incident2Notice> Incident2NoticeList
        {
            #region Get incident2NoticeList (read from DB if not read earlier)
            get
            {
                // The DAO is queried only while the field is null. Assigning null through the
                // setter makes the next read query again.
                if (incident2NoticeList == null)
                    incident2NoticeList = ((INoticeDAO)DAO).GetIncident2NoticeList(this);
                // The cached list itself is returned. Callers that add or remove items change the
                // entity's cache directly.
                return incident2NoticeList;
            }
            #endregion
            #region Set incident2NoticeList attribute
            set
            {
                // The assigned list replaces the cache as-is. Items are not checked to belong to
                // this notice.
                incident2NoticeList = value;
            }
            #endregion
        }
        #endregion

        #region IncidentList property description
        /// <summary>
        /// This list and Incident2NoticeList come from separate DAO calls. Neither is rebuilt from
        /// the other, so editing one leaves the other unchanged.
        /// </summary>
        public List<Incident> IncidentList
        {
            #region Get incidentList (read from DB if not read earlier)
            get
            {
                // The base DAO is cast to the notice DAO interface to reach the list queries. A
                // DAO of any other type makes this cast throw.
                if (incidentList == null)
                    incidentList = ((INoticeDAO)DAO).GetIncidentList(this);
                return incidentList;
            }
            #endregion
            #region Set incidentList attribute
            set
            {
                incidentList = value;
            }
            #endregion
        }
        #endregion

        #region NoticeInformedServiceList property description
        /// <summary>
        /// InformedServiceCount falls back to this list, so the first count read can trigger this
        /// query.
        /// </summary>
        public List<NoticeInformedService> NoticeInformedServiceList
        {
            #region Get noticeInformedServiceList (read from DB if not read earlier)
            get
            {
                if (noticeInformedServiceList == null)
                    noticeInformedServiceList = ((INoticeDAO)DAO).GetNoticeInformedServiceList(this);
                return noticeInformedServiceList;
            }
            #endregion
            #region Set noticeInformedServiceList attribute
            set
            {
                noticeInformedServiceList = value;
            }
            #endregion
        }
        #endregion

        #region NoticeRecordingList property description
        /// <summary>
        /// These recordings are loaded by their own query, separately from the link entities in
        /// Notice2NoticeRecordingList.
        /// </summary>
        public List<NoticeRecording> NoticeRecordingList
        {
            #region Get noticeRecordingList (read from DB if not read earlier)
            get
            {
                if (noticeRecordingList == null)
                    noticeRecordingList = ((INoticeDAO)DAO).GetNoticeRecordingList(this);
                return noticeRecordingList;
            }
            #endregion
            #region Set noticeRecordingList attribute
            set
            {
                noticeRecordingList = value;
            }
            #endregion
        }
        #endregion

        #region Notice2NoticeRecordingList property description
        public List<Notice2NoticeRecording> Notice2NoticeRecordingList
        {
            #region Get notice2NoticeRecordingList (read from DB if not read earlier)
            get
            {
                if (notice2NoticeRecordingList == null)
                    notice2NoticeRecordingList = ((INoticeDAO)DAO).GetNotice2NoticeRecordingList(this);
                return notice2NoticeRecordingList;
            }
            #endregion
            #region Set notice2NoticeRecordingList attribute
            set
            {
                notice2NoticeRecordingList = value;
            }
            #endregion
        }
        #endregion

        #region IsSet methods
        /// <summary>
        /// These checks only test the cached fields and never trigger a database load. This lets
        /// InternalClone copy only what has already been loaded.
        /// </summary>
        public bool IsParentNoticeSet()
        {
            // This reports only whether an object is cached. For example, with ParentNoticeId set
            // but ParentNotice never read, it returns false.
            return parentNotice != null;
        }

        public bool IsSrcContactSet()
        {
            return srcContact != null;
        }

        public bool IsIncident2NoticeListSet()
        {
            return incident2NoticeList != null;
        }

        public bool IsIncidentListSet()
        {
            // InternalClone never consults this check, because it does not copy IncidentList.
            return incidentList != null;
        }

        public bool IsNoticeInformedServiceListSet()
        {
            return noticeInformedServiceList != null;
        }

        public bool IsNoticeRecordingListSet()
        {
            return noticeRecordingList != null;
        }

        public bool IsNotice2NoticeRecordingListSet()
        {
            return notice2NoticeRecordingList != null;
        }
        #endregion

        #region Conversion methods
        public override string GetDBTableName()
        {
            // The table name is a fixed string returned for every Notice instance.
            return "SWD_INC_NOTICES";
        }
        #endregion

        #region Clone support methods
        /// <summary>
        /// Copies every scalar field and deep-clones only the related objects and lists that are
        /// already loaded. Unloaded ones stay null in the copy, so the copy loads them on its own
        /// when first read. With readOnly, every nested object is cloned read-only as well.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            Notice obj;

            obj = new Notice();
            // The base entity state is copied first, which gives obj the Id that the
            // back-reference assignments further down rely on.
            this.CloneEntity(obj, readOnly);

            // Fields are assigned directly rather than through the setters, so no SetChanged call
            // is made for these copies.
            obj.noticeNo = this.noticeNo;
            obj.parentNoticeId = this.parentNoticeId;
            // The parent is cloned only when it is cached. Reading ParentNotice here would trigger
            // a database read.
            if (this.IsParentNoticeSet())
            {
                // readOnly only selects which clone method is used. The parent runs its own
                // InternalClone and copies only its own loaded parts.
                if (readOnly)
                    obj.parentNotice = (Notice)this.parentNotice.CloneReadOnly();
                else
                    obj.parentNotice = (Notice)this.parentNotice.Clone();

            }
            obj.external = this.external;
            obj.extIncidentNo = this.extIncidentNo;
            obj.extIncidentType = this.extIncidentType;
            obj.fromServiceId = this.fromServiceId;
            obj.fromOuId = this.fromOuId;
            obj.extOrigToOuId = this.extOrigToOuId;
            obj.toOuId = this.toOuId;
            obj.recipientName = this.recipientName;
            obj.srcType = this.srcType;
            // DateTime and the nullable numbers are value types, so the copy holds its own values.
            // Strings are shared, but they cannot be changed in place.
            obj.srcTime = this.srcTime;
            obj.srcName = this.srcName;
            obj.srcSurname = this.srcSurname;
            obj.srcReliabilityCatId = this.srcReliabilityCatId;
            obj.srcPhoneRaw = this.srcPhoneRaw;
            obj.srcPhoneCcode = this.srcPhoneCcode;
            obj.srcPhoneCcodeId = this.srcPhoneCcodeId;
            obj.srcPhoneNo = this.srcPhoneNo;
            obj.srcPhoneExt = this.srcPhoneExt;
            obj.srcPhoneKind = this.srcPhoneKind;
            obj.srcLinename = this.srcLinename;
            obj.srcAdmId = this.srcAdmId;
            obj.srcDelegature = this.srcDelegature;
            obj.srcLocality = this.srcLocality;
            obj.srcSubcity = this.srcSubcity;
            obj.srcStreet = this.srcStreet;
            obj.srcAddrPoint = this.srcAddrPoint;
            obj.srcApartment = this.srcApartment;
            obj.srcFloor = this.srcFloor;
            obj.srcFloorLevel = this.srcFloorLevel;
            // The id is copied before the contact, so the clone's id and cached contact agree just
            // as they did in the source.
            obj.srcContactId = this.srcContactId;
            if (this.IsSrcContactSet())
            {
                if (readOnly)
                    obj.srcContact = (Contact)this.srcContact.CloneReadOnly();
                else
                    obj.srcContact = (Contact)this.srcContact.Clone();

            }
            obj.srcObjectId = this.srcObjectId;
            obj.srcObjectName = this.srcObjectName;
            obj.srcLongitude = this.srcLongitude;
            obj.srcLatitude = this.srcLatitude;
            obj.locAdmId = this.locAdmId;
            obj.locDelegature = this.locDelegature;
            obj.locLocality = this.locLocality;
            obj.locSubcity = this.locSubcity;
            obj.locStreet = this.locStreet;
            obj.locAddrPoint = this.locAddrPoint;
            obj.locApartment = this.locApartment;
            obj.locFloor = this.locFloor;
            obj.locFloorLevel = this.locFloorLevel;
            obj.locObjectId = this.locObjectId;
            obj.locObjectName = this.locObjectName;
            obj.locLongitude = this.locLongitude;
            obj.locLatitude = this.locLatitude;
            obj.locRoadNumber = this.locRoadNumber;
            obj.locRoadChainage = this.locRoadChainage;
            obj.description = this.description;
            // The raw nullable field is copied, not the property, so a copy without an explicit
            // count still derives it from its own list.
            obj.informedServiceCount = this.informedServiceCount;
            obj.exSinN1 = this.exSinN1;
            obj.exSinN2 = this.exSinN2;
            obj.exSinS1 = this.exSinS1;
            obj.exSinS2 = this.exSinS2;
            obj.exSinSn1 = this.exSinSn1;
            obj.exSinSn2 = this.exSinSn2;
            obj.dataVersion = this.dataVersion;
            obj.dataMetadata = this.dataMetadata;
            // Incident2NoticeList is cloned and fixed up below. IncidentList is not copied, so the
            // clone reloads it on first access.
            if (this.IsIncident2NoticeListSet())
            {
                // The copy gets a new list instance, so adding or removing items on either notice
                // does not affect the other's list.
                obj.incident2NoticeList = new List<Incident2Notice>();
            
                foreach (Incident2Notice itm in this.incident2NoticeList)
                {
                    // The item's back-reference is detached before cloning. Otherwise the item
                    // clone would also clone this notice, which would clone its lists again and
                    // recurse without end.
                    itm.Notice=null;
                    // Each item is cloned while its back-reference is null, so the item clone
                    // carries no copy of any notice.
                    if (readOnly)
                    {
                        Incident2Notice newItm = (Incident2Notice)itm.CloneReadOnly();
                        // The copied item is pointed at the new notice. This passes the Id check
                        // because CloneEntity gives obj the same Id.
                        newItm.Notice=obj;
                        obj.incident2NoticeList.Add(newItm);
                    }
                    else
                    {
                        Incident2Notice newItm = (Incident2Notice)itm.Clone();
                        newItm.Notice=obj;
                        obj.incident2NoticeList.Add(newItm);
                    }
                    // The original item gets its back-reference restored, so the source notice is
                    // left as it was before cloning. An exception inside Clone would skip this
                    // step.
                    itm.Notice=this;
                }
            }
            // Informed-service links use the same detach, clone, reattach sequence, so
            // InformedServiceCount on the copy can use its own cloned list.
            if (this.IsNoticeInformedServiceListSet())
            {
                obj.noticeInformedServiceList = new List<NoticeInformedService>();
            
                foreach (NoticeInformedService itm in this.noticeInformedServiceList)
                {
                    // Clearing the link before cloning keeps the item clone from copying this
                    // notice and its lists a second time.
                    itm.Notice=null;
                    if (readOnly)
                    {
                        NoticeInformedService newItm = (NoticeInformedService)itm.CloneReadOnly();
                        newItm.Notice=obj;
                        obj.noticeInformedServiceList.Add(newItm);
                    }
                    else
                    {
                        NoticeInformedService newItm = (NoticeInformedService)itm.Clone();
                        newItm.Notice=obj;
                        obj.noticeInformedServiceList.Add(newItm);
                    }
                    // The original item is pointed back at this notice, so the source list looks
                    // the same after cloning as before.
                    itm.Notice=this;
                }
            }
            if (this.IsNoticeRecordingListSet())
            {
                obj.noticeRecordingList = new List<NoticeRecording>();
            
                // NoticeRecording items are cloned directly without detaching anything, because
                // this class assigns them no Notice back-reference.
                foreach (NoticeRecording itm in this.noticeRecordingList)
                {
                    // Each recording is cloned on its own. Recordings shared with
                    // Notice2NoticeRecordingList become separate copies in the clone.
                    if (readOnly)
                        obj.noticeRecordingList.Add((NoticeRecording)itm.CloneReadOnly());
                    else
                        obj.noticeRecordingList.Add((NoticeRecording)itm.Clone());
                }
            }
            if (this.IsNotice2NoticeRecordingListSet())
            {
                obj.notice2NoticeRecordingList = new List<Notice2NoticeRecording>();
            
                foreach (Notice2NoticeRecording itm in this.notice2NoticeRecordingList)
                {
                    // The same detach, clone, reattach sequence as for the incident links, to stop
                    // the link clone from cloning this notice again.
                    itm.Notice=null;
                    if (readOnly)
                    {
                        Notice2NoticeRecording newItm = (Notice2NoticeRecording)itm.CloneReadOnly();
                        newItm.Notice=obj;
                        obj.notice2NoticeRecordingList.Add(newItm);
                    }
                    else
                    {
                        Notice2NoticeRecording newItm = (Notice2NoticeRecording)itm.Clone();
                        newItm.Notice=obj;
                        obj.notice2NoticeRecordingList.Add(newItm);
                    }
                    itm.Notice=this;
                }
            }
            // This is returned as object. The Clone and CloneReadOnly callers above cast the
            // result back to the entity type.
            return obj;
        }
        #endregion

        #region Constructors
        public Notice()
        {
#pragma warning disable 612,618
            this.dataVersion = 1;
#pragma warning restore 612,618
        }
        #endregion
    }
}
