/*
 * Holds one incident record together with the people, crews and dispatches sent to it. Scalar
 * fields cover numbering, organization units, type, timestamps and location, and each persisted
 * setter passes the old and new value to SetChanged before it stores the new one. Related objects
 * and child collections load lazily through the inherited DAO, cast to IIncidentDAO, the first
 * time their property is read, and the Is...Set methods report whether that load has happened
 * without causing it. Organization units, dictionary values, ADM units and KOG elements are not
 * kept here: their properties look them up by id on every read. InternalClone copies the scalar
 * state and only the related objects already loaded, and repoints child back-references at the
 * copy. Two switch-based methods turn the incident type and its progress timestamps into a short
 * code or a longer label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
  /// <summary>
  /// Reprezentuje zdarzenie obsługiwane przez dostępne zasoby sił.
  /// </summary>
  public class Incident : StandardPersistentEntity
  {
    #region Pola prywatne

    /// <summary>
    /// System-assigned number; IncidentInfo puts it first, ahead of the short type code.
    /// </summary>
    private string incidentNo = null;

    /// <summary>
    /// Key of the related incident. The relatedIncident field below is only a cache that the
    /// RelatedIncident getter checks against this id.
    /// </summary>
    private long? relatedIncId = null;

    /// <summary>
    /// Cached related incident. It stays null until RelatedIncident is read or set, so
    /// IsRelatedIncidentSet and InternalClone can tell whether it has been loaded.
    /// </summary>
    private Incident relatedIncident = null;

    private bool migrated = false;

    private long srcOuId;

    private long handlingOuId;

    private long? areaOuId = null;

    /// <summary>
    /// Both type ids start at 0 for a new object. The type and subtype properties and the two
    /// shortcut switches use whatever id is stored here.
    /// </summary>
    private long incidentTypeId = 0;

    private long incidentSubtypeId = 0;

    private long? meldunekId = null;

    /// <summary>
    /// Cache for Meldunek, checked against meldunekId the same way relatedIncident is checked
    /// against relatedIncId.
    /// </summary>
    private MeldunekBase meldunek = null;

    /// <summary>
    /// The four timestamp fields (localized, finished, planned, inception) are written only through
    /// setters that drop milliseconds. Their order of precedence (finished, then localized, then
    /// inception) chooses the stage shown by the shortcut methods.
    /// </summary>
    private DateTime? localized = null;

    private DateTime? finished = null;

    private string description = null;

    private long? locAdmId = null;

    private string locDelegature = null;

    private string locLocality = null;

    private string locSubcity = null;

    private string locStreet = null;

    private string locAddrPoint = null;

    private string locApartment = null;

    private long? locObjectId = null;

    private string locObjectName = null;

    private string locFloor = null;

    private short? locFloorLevel = null;

    private double? locLongitude = null;

    private double? locLatitude = null;

    private string locRoadNumber = null;

    private double? locRoadChainage = null;

    private string ewidNo = null;

    private DateTime? planned = null;

    private bool combined = false;

    private long? regroupToOuId = null;

    private DateTime? inception = null;    

    /// <summary>
    /// Every reference or list field from here down uses null to mean "not loaded yet". The
    /// property getter fills it from the DAO on first read, and InternalClone copies it only when
    /// it is non-null.
    /// </summary>
    private IncidentLocalAttributes localAttributes = null;
    private Notice mainNotice = null;
    private List<Incident2Notice> incident2NoticeList = null;
    private List<Notice> noticeList = null;
    private bool hasFlags = false;
    private bool kgInterest = false;
    private bool kwInterest = false;
    private List<IncidentFlag> incidentFlagList = null;
    private List<Dispatch> dispatchList = null;
    private List<DispatchedBSIS> dispatchedBSISList = null;
    private List<DispatchedBSIS> dispatchedMainBSISList = null;
    private List<DispatchedCrew> dispatchedCrewList = null;
    private List<IncidentDiary> incidentDiaryList = null;
    private List<IncidentLocalGrouping> incidentLocalGroupingList = null;
    private List<Incident> groupedIncidentList = null;
    private List<IncidentVisibility> incidentVisibilityList = null;
    private List<IncidentLink> incidentLinkList = null;
    private List<URILink> uriLinksList = null;
    private List<Incident> combinedIncidentList = null;
    private List<DispatchRequest> dispatchRequestList = null;

    #endregion

    #region Calculated props
    /// <summary>
    /// Counters filled in from outside. Their setters skip SetChanged, unlike the persisted fields,
    /// and InternalClone copies them as they are.
    /// </summary>
    private int dispatchesCount = 0;
    private int dispatchedVehiclesCount = 0;
    /// <summary>
    /// A new object starts at data version 1, not null. InternalClone copies whatever value is
    /// current.
    /// </summary>
    private int? dataVersion = 1;

    #endregion Calculated props

    #region Właściwości instancji obiektu
    public bool HasFlags {
      get {
        return hasFlags;
      }
      set {
        // SetChanged gets the previous value before the field is overwritten. Swapping these two
        // statements would pass the new value twice. Every persisted setter in this class follows
        // the same order.
        SetChanged(hasFlags, value);
        hasFlags = value;
      }
    }

    public bool KgInterest
    {
      get
      {
        return kgInterest;
      }
      set
      {
        SetChanged(kgInterest, value);
        kgInterest = value;
      }
    }

    public bool KwInterest
    {
      get
      {
        return kwInterest;
      }
      set
      {
        SetChanged(kwInterest, value);
        kwInterest = value;
      }
    }

    /// <summary>
    /// Backing field for CprEventId. It is also read directly by CprEventIdText and copied by
    /// InternalClone.
    /// </summary>
    string _cprEventId;
    public string CprEventId { 
      get{ return _cprEventId; } 
      set{ SetChanged(_cprEventId, value); _cprEventId = value; } 
    }
    public string CprEventIdText { 
      // Display form of CprEventId. A null or empty id becomes a fixed placeholder, so callers
      // never get null here.
      get{ return string.IsNullOrEmpty(_cprEventId) ? "brak" : _cprEventId; }
      // The setter ignores its value, so this text always follows CprEventId.
      set{}
    }

    long? _cprEndpointOuId;
    public long? CprEndpointOuId { 
      get{ return _cprEndpointOuId; }
      set{ SetChanged(_cprEndpointOuId, value); _cprEndpointOuId = value; }
    }

    public OrganizationUnit CprEndpointOU{
      get{
        // Resolved through the OU dictionary on every read, not cached. With no endpoint id it
        // returns null without calling the dictionary.
        return ( !_cprEndpointOuId.HasValue ? null : DataFramework.OUDictionaryFramework.GetOUById ( _cprEndpointOuId.Value ) );
      }
    }

    
    short? _exSiiSn1;
    public short? ExSiiSn1{ 
      get{ return _exSiiSn1; }
      set{ SetChanged(_exSiiSn1, value); _exSiiSn1 = value; }
    }

    short? _exSiiSn2;
    public short? ExSiiSn2{ 
      get{ return _exSiiSn2; }
      set{ SetChanged(_exSiiSn2, value); _exSiiSn2 = value; }
    }

    long? _exSiiN1;
    public long? ExSiiN1 { 
      get{ return _exSiiN1; }
      set{ SetChanged(_exSiiN1, value); _exSiiN1 = value; }
    }
    
    long? _exSiiN2;
    public long? ExSiiN2 { 
      get{ return _exSiiN2; }
      set{ SetChanged(_exSiiN2, value); _exSiiN2 = value; }
    }

    string _exSiiS1;
    public string ExSiiS1 { 
      get{ return _exSiiS1; }
      set{ SetChanged(_exSiiS1, value); _exSiiS1 = value; }
    }

    string _exSiiS2;
    public  string ExSiiS2 { 
      get{ return _exSiiS2; }
      set{ SetChanged(_exSiiS2, value); _exSiiS2 = value; }
    }

    /// <summary>
    /// Persisted through SetChanged like the other fields, even though it sits next to the
    /// calculated counters.
    /// </summary>
    public int? DataVersion {
      get{ return this.dataVersion; }
      set{ SetChanged(this.dataVersion, value); this.dataVersion = value; }
    }

    string dataMetadata;

    public string DataMetadata {
      get{ return this.dataMetadata; }
      set{ SetChanged(this.dataMetadata, value); this.dataMetadata = value; }
    }

    /// <summary>
    /// Numer zdarzenia wraz ze skróconą nazwą
    /// </summary>
    public string IncidentInfo
    {
      get
      {
        // Builds "number, code" and then appends locality, street and address point only when each
        // is non-empty. For example, number X1, a Fire with Finished set, locality L, empty street
        // and address point 7 gives "X1, KP, L, 7".
        string result = string.Format("{0}, {1}", incidentNo, GetExtendedShortcut());
        if (!String.IsNullOrEmpty(locLocality)) result += string.Format(", {0}", locLocality);
        if (!String.IsNullOrEmpty(locStreet)) result += string.Format(", {0}", locStreet);
        if (!String.IsNullOrEmpty(locAddrPoint)) result += string.Format(", {0}", locAddrPoint);
        return result;
      }
    }

    /// <summary>
    /// Liczba dyspozycji do zdarzenia
    /// </summary>
    public int DispatchesCount
    {
      get { return dispatchesCount; }
      set { dispatchesCount = value; }
    }

    /// <summary>
    /// Liczba pojazdów wysłanych do zdarzenia
    /// </summary>
    public int DispatchedVehiclesCount
    {
      get { return dispatchedVehiclesCount; }
      set { dispatchedVehiclesCount = value; }
    }

    /// <summary>
    /// Numer zdarzenia nadawany przez system
    /// </summary>
    public string IncidentNo
    {
      get { return incidentNo; }
      set { SetChanged(incidentNo, value); incidentNo = value; }
    }

    /// <summary>
    /// Id powiązanego zdarzenia
    /// </summary>
    public long? RelatedIncId
    {
      get { return relatedIncId; }
      set { SetChanged(relatedIncId, value); relatedIncId = value; }
    }

    /// <summary>
    /// Powiązane zdarzenie
    /// </summary>
    public Incident RelatedIncident
    {
      get
      {
        // With no related id, the cache is cleared so a stale object cannot come back later.
        if (relatedIncId == null)
        {
          relatedIncident = null;
          return null;
        }
        else if (relatedIncident == null || (relatedIncident != null && !relatedIncident.Id.Equals(relatedIncId.Value)))
        {
          relatedIncident = new Incident();
          relatedIncident.Id = relatedIncId.Value;
          // The cache is rebuilt when it is empty or holds a different Id, which happens after
          // RelatedIncId changes, because the id setter leaves the cache as it is. If Read returns
          // false the cache stays null, so the next read tries again.
          if (!relatedIncident.Read()) relatedIncident = null;
        }
        return relatedIncident;
      }
      set
      {
        // A non-null object must carry the same Id as RelatedIncId, otherwise this throws. Null is
        // accepted and just empties the cache, so the next get reloads from RelatedIncId. This
        // setter does not call SetChanged.
        if (value != null && value.Id != relatedIncId) throw new ArgumentException("Ustawiany obiekt RelatedIncident ma inny Id niż zapisany!", "RelatedIncident");
        relatedIncident = value;
      }
    }

    /// <summary>
    /// Czy Incydent został zmigrowany?
    /// </summary>
    public bool Migrated
    {
      get { return migrated; }
      set { SetChanged(migrated, value); migrated = value; }
    }

    /// <summary>
    /// Id OU źródłowej dla incydentu
    /// </summary>
    public long SrcOuId
    {
      get { return srcOuId; }
      set { SetChanged(srcOuId, value); srcOuId = value; }
    }

    /// <summary>
    /// OU źródłowa incydentu
    /// </summary>
    public OrganizationUnit SrcOU
    {
      // SrcOU, HandlingOU and AreaOU ask the OU dictionary each time they are read. A changed id
      // is seen at once, and there is nothing to clone.
      get { return DataFramework.OUDictionaryFramework.GetOUById(srcOuId); }
    }

    /// <summary>
    /// Id OU odpowiedzialnej za zdarzenie
    /// </summary>
    public long HandlingOuId
    {
      get { return handlingOuId; }
      set { SetChanged(handlingOuId, value); handlingOuId = value; }
    }

    /// <summary>
    /// OU odpowiedzialne za zdarzenie
    /// </summary>
    public OrganizationUnit HandlingOU
    {
      get { return DataFramework.OUDictionaryFramework.GetOUById(handlingOuId); }
    }

    /// <summary>
    /// Id OU, z którego wysłani są funkcjonariusze
    /// </summary>
    public long? AreaOuId
    {
      get { return areaOuId; }
      set { SetChanged(areaOuId, value); areaOuId = value; }
    }

    /// <summary>
    /// OU, z którego wysłani są funkcjonariusze
    /// </summary>
    public OrganizationUnit AreaOU
    {
      // AreaOuId is optional, so the dictionary is consulted only when it has a value.
      get { return (areaOuId == null ? null : DataFramework.OUDictionaryFramework.GetOUById(areaOuId.Value)); }
    }

    /// <summary>
    /// Id typu zdarzenia
    /// </summary>
    public long IncidentTypeId
    {
      get { return incidentTypeId; }
      set { SetChanged(incidentTypeId, value); incidentTypeId = value; }
    }

    /// <summary>
    /// Typ zdarzenia
    /// </summary>
    public AbstractSimpleDictionaryValue IncidentType
    {
      // Looks up the generic dictionary entry by id. This is separate from the IncidentType enum
      // that the shortcut methods cast the same id to.
      get { return DataFramework.GenericDictionaryFramework.GetValueById(incidentTypeId); }
    }

    /// <summary>
    /// Id podtypu zdarzenia
    /// </summary>
    public long IncidentSubtypeId
    {
      get { return incidentSubtypeId; }
      set { SetChanged(incidentSubtypeId, value); incidentSubtypeId = value; }
    }

    /// <summary>
    /// Podtyp zdarzenia
    /// </summary>
    public AbstractSimpleDictionaryValue IncidentSubtype
    {
      get { return DataFramework.GenericDictionaryFramework.GetValueById(incidentSubtypeId); }
    }

    /// <summary>
    /// Id meldunku podstawowego
    /// </summary>
    public long? MeldunekId
    {
      get { return meldunekId; }
      set { SetChanged(meldunekId, value); meldunekId = value; }
    }

    /// <summary>
    /// Meldunek podstawowy
    /// </summary>
    public MeldunekBase Meldunek
    {
      get
      {
        // Same lazy pattern as RelatedIncident: no id clears the cache, and a missing or
        // mismatched cache is rebuilt by Read. A failed Read leaves null so the next access
        // retries.
        if (meldunekId == null)
        {
          meldunek = null;
          return null;
        }
        else if (meldunek == null || (meldunek != null && !meldunek.Id.Equals(meldunekId.Value)))
        {
          meldunek = new MeldunekBase();
          meldunek.Id = meldunekId.Value;
          if (!meldunek.Read()) meldunek = null;
        }
        return meldunek;
      }
      set
      {
        // Rejects an object whose Id differs from MeldunekId. Null clears the cache without
        // touching MeldunekId, and no SetChanged is called.
        if (value != null && value.Id != meldunekId) throw new ArgumentException("Ustawiany obiekt Meldunek ma inny Id niż zapisany!", "Meldunek");
        meldunek = value;
      }
    }

    /// <summary>
    /// Data+czas lokalizacji
    /// </summary>
    public DateTime? Localized
    {
      get
      {
        return localized;
      }
      set
      {
        // Drops milliseconds before SetChanged and storage, so the comparison and the stored value
        // agree. Null passes through unchanged. Finished, Planned and Inception repeat this logic.
        DateTime? dataToSet = value;
        if(value.HasValue) dataToSet = value.Value.GetWithoutMilliseconds();
        SetChanged(localized, dataToSet);
        this.localized = dataToSet;
      }
    }

    /// <summary>
    /// Data+czas zakończenia
    /// </summary>
    public DateTime? Finished
    {
      get
      {
        return finished;
      }
      set
      {
        DateTime? dataToSet = value;
        if (value.HasValue) dataToSet = value.Value.GetWithoutMilliseconds();
        SetChanged(finished, dataToSet);
        this.finished = dataToSet;
      }
    }

    /// <summary>
    /// Opis zdarzenia
    /// </summary>
    public string Description
    {
      get { return description; }
      set { SetChanged(description, value); description = value; }
    }

    /// <summary>
    /// Id jednostki ADM do której należy lokalizacja
    /// </summary>
    public long? LocAdmId
    {
      get { return locAdmId; }
      set { SetChanged(locAdmId, value); locAdmId = value; }
    }

    /// <summary>
    /// ADM do której należy lokalizacja
    /// </summary>
    public ADM LocAdm
    {
      get
      {
        if (locAdmId == null) return null;
        // Returns null for a missing ADM id rather than asking the ADM dictionary.
        return DataFramework.AdmDictionaryFramework.GetADM(locAdmId.Value);
      }
    }

    /// <summary>
    /// Dzielnica, obręb ewidencyjny
    /// </summary>
    public string LocDelegature
    {
      get { return locDelegature; }
      set { SetChanged(locDelegature, value); locDelegature = value; }
    }

    /// <summary>
    /// Nazwa miejscowości
    /// </summary>
    public string LocLocality
    {
      get { return locLocality; }
      set { SetChanged(locLocality, value); locLocality = value; }
    }

    /// <summary>
    /// Lokalizacja z dzielnicą i dzielnicą dodatkową
    /// </summary>
    public string LocFullLocality
    {
      get 
      {
        // Adds district information in parentheses. With both delegature D and subcity S set the
        // result is "L (D/S)". With only one of them it is "L (D)" or "L (S)", and with neither it
        // is just "L".
        string delegSubcityStr = String.Empty;
        if (!String.IsNullOrEmpty(this.locDelegature) && !String.IsNullOrEmpty(this.locSubcity)) delegSubcityStr = " (" + this.locDelegature + "/" + this.locSubcity + ")";
        else if ( !String.IsNullOrEmpty(this.locDelegature) ) delegSubcityStr = " (" + this.locDelegature + ")";
        else if ( !String.IsNullOrEmpty(this.locSubcity) ) delegSubcityStr = " (" + this.locSubcity + ")";
        // Concatenation treats a null locality as empty. With no locality but delegature D, the
        // result is " (D)", leading space included.
        string result = this.locLocality + delegSubcityStr;
        return result;
      }
    }

    /// <summary>
    /// Dzielnica dodatkowa
    /// </summary>
    public string LocSubcity
    {
      get { return locSubcity; }
      set { SetChanged(locSubcity, value); locSubcity = value; }
    }

    /// <summary>
    /// Nazwa ulicy
    /// </summary>
    public string LocStreet
    {
      get { return locStreet; }
      set { SetChanged(locStreet, value); locStreet = value; }
    }

    /// <summary>
    /// Punkt adresowy
    /// </summary>
    public string LocAddrPoint
    {
      get { return locAddrPoint; }
      set { SetChanged(locAddrPoint, value); locAddrPoint = value; }
    }

    /// <summary>
    /// Mieszkanie, lokal
    /// </summary>
    public string LocApartment
    {
      get { return locApartment; }
      set { SetChanged(locApartment, value); locApartment = value; }
    }

    /// <summary>
    /// Id elementu ogólnego konturu (EOK) jeżeli został wybrany
    /// </summary>
    public long? LocObjectId
    {
      get { return locObjectId; }
      set { SetChanged(locObjectId, value); locObjectId = value; }
    }

    /// <summary>
    /// Element ogólny konturu - jeżeli został wybrany
    /// </summary>
    public KOGElement LocObject
    {
      get
      {
        if (locObjectId == null) return null;
        // Looked up in the KOG dictionary on each read. LocObjectName is a separate free-text
        // field and is not used as a fallback here.
        return DataFramework.KOGDictionaryFramework.GetKOGElementById(locObjectId.Value);
      }
    }

    /// <summary>
    /// Nazwa obiektu - gdy nie został wybrany rzeczywisty obiekt ogólny
    /// </summary>
    public string LocObjectName
    {
      get { return locObjectName; }
      set { SetChanged(locObjectName, value); locObjectName = value; }
    }

    /// <summary>
    /// Nazwa piętra
    /// </summary>
    public string LocFloor
    {
      get { return locFloor; }
      set { SetChanged(locFloor, value); locFloor = value; }
    }

    /// <summary>
    /// Poziom piętra
    /// </summary>
    public short? LocFloorLevel
    {
      get { return locFloorLevel; }
      set { SetChanged(locFloorLevel, value); locFloorLevel = value; }
    }

    /// <summary>
    /// Długość geograficzna
    /// </summary>
    public double? LocLongitude
    {
      get { return locLongitude; }
      set { SetChanged(locLongitude, value); locLongitude = value; }
    }

    /// <summary>
    /// Szerokość geograficzna
    /// </summary>
    public double? LocLatitude
    {
      get { return locLatitude; }
      set { SetChanged(locLatitude, value); locLatitude = value; }
    }

    /// <summary>
    /// Numer drogi
    /// </summary>
    public string LocRoadNumber
    {
      get { return locRoadNumber; }
      set { SetChanged(locRoadNumber, value); locRoadNumber = value; }
    }

    /// <summary>
    /// Ekspiencja drogi
    /// </summary>
    public double? LocRoadChainage
    {
      get { return locRoadChainage; }
      set { SetChanged(locRoadChainage, value); locRoadChainage = value; }
    }

    /// <summary>
    /// Numer wpisu do ewidencji operacyjnej
    /// </summary>
    public string EwidNo
    {
      get { return ewidNo; }
      set { SetChanged(ewidNo, value); ewidNo = value; }
    }

    /// <summary>
    /// Planowana data i czas incydentu
    /// </summary>
    public DateTime? Planned
    {
      get
      {
        return planned;
      }
      set
      {
        DateTime? dataToSet = value;
        if (value.HasValue) dataToSet = value.Value.GetWithoutMilliseconds();
        SetChanged(planned, dataToSet);
        this.planned = dataToSet;
      }
    }

    /// <summary>
    /// Czy zdarzenie było łączone z innymi?
    /// </summary>
    public bool Combined
    {
      get { return combined; }
      set { SetChanged(combined, value); combined = value; }
    }

    /// <summary>
    /// Data+czas wpływu zgłoszenia
    /// </summary>
    public DateTime? Inception
    {
      get
      {
        return inception;
      }
      set
      {
        DateTime? dataToSet = value;
        if (value.HasValue) dataToSet = value.Value.GetWithoutMilliseconds();
        SetChanged(inception, dataToSet);
        this.inception = dataToSet;
      }
    }

    /// <summary>
    /// Id docelowej OU po regroupingu
    /// </summary>
    public long? RegroupToOuId
    {
      get { return regroupToOuId; }
      set { SetChanged(regroupToOuId, value); regroupToOuId = value; }
    }

    /// <summary>
    /// Docelowa OU po regroupingu
    /// </summary>
    public OrganizationUnit RegroupToOU
    {
      get
      {
        if (regroupToOuId == null) return null;
        return DataFramework.OUDictionaryFramework.GetOUById(regroupToOuId.Value);
      }
    }

    /// <summary>
    /// Dodatkowe atrybuty zdarzenia
    /// </summary>
    public IncidentLocalAttributes LocalAttributes
    {
      get
      {
        // Loaded once from the DAO. If the DAO returns null, every later read asks again.
        if (localAttributes == null) localAttributes = ((IIncidentDAO)DAO).GetLocalAttributes(this);
        return localAttributes;
      }
      set
      {
        // The attributes must belong to this incident, matched by IncidentId against Id. Null is
        // allowed and forces a reload on the next get.
        if (value != null && value.IncidentId != this.Id) throw new ArgumentException("Ustawiany obiekt LocalAttributes ma inny Id niż zapisany!", "LocalAttributes");
        localAttributes = value;
      }
    }

    /// <summary>
    /// Meldunek główny skojarzony z tym zdarzeniem
    /// </summary>
    public Notice MainNotice
    {
      get
      {
        // With the notice list already loaded, the main notice is found in memory. The
        // Incident2Notice link flagged Main gives a NoticeId, which is matched in noticeList.
        // Otherwise the DAO is asked directly.
        if (mainNotice == null)
        {
          if (noticeList != null)
          {
            // This goes through the Incident2NoticeList property, so it can itself trigger a DAO
            // load even on the in-memory path.
            var mainNoticeLink = Incident2NoticeList.FirstOrDefault(o => o.Main);
            // If no link is flagged Main, or no loaded notice has that id, mainNotice stays null
            // and the next read searches again.
            if (mainNoticeLink != null) mainNotice = noticeList.FirstOrDefault(o => o.Id == mainNoticeLink.NoticeId);
          }
          else
          {
            // The DAO path runs only while noticeList is still null. Loading NoticeList first
            // therefore changes where the main notice comes from.
            mainNotice = ((IIncidentDAO)DAO).GetMainNotice(this);
          }
        }
        return mainNotice;
      }
      set
      {
        // Stored as given, with no id check, so it can differ from the link flagged Main.
        mainNotice = value;
      }
    }

    /// <summary>
    /// Lista powiązanych ze zdarzeniem meldunków (z otwartym statusem) - ProtoIncidentGroup
    /// </summary>
    public List<Incident2Notice> Incident2NoticeList
    {
      get
      {
        // Every list property below follows this shape: load from the DAO on first read, keep the
        // result, and let the setter replace it. Setting null makes the next read load from the
        // DAO again.
        if (incident2NoticeList == null) incident2NoticeList = ((IIncidentDAO)DAO).GetIncident2NoticeList(this);
        return incident2NoticeList;
      }
      set { incident2NoticeList = value; }
    }

    /// <summary>
    /// Lista meldunków dopiętych do zdarzenia (z otwartym statusem) - ProtoIncidentGroup
    /// </summary>
    public List<Notice> NoticeList
    {
      get
      {
        // MainNotice checks this field, so whether the list has been read yet decides how the main
        // notice is found.
        if (noticeList == null) noticeList = ((IIncidentDAO)DAO).GetNoticeList(this);
        return noticeList;
      }
      set { noticeList = value; }
    }


    /// <summary>
    /// Lista flag przypisanych do incydentu
    /// </summary>
    public List<IncidentFlag> IncidentFlagList
    {
      get
      {
        if (incidentFlagList == null) incidentFlagList = ((IIncidentDAO)DAO).GetIncidentFlagList(this);
        return incidentFlagList;
      }
      set { incidentFlagList = value; }
    }

    /// <summary>
    /// Lista dyspozycji do incydentu
    /// </summary>
    public List<Dispatch> DispatchList
    {
      get
      {
        if (dispatchList == null) dispatchList = ((IIncidentDAO)DAO).GetDispatchList(this);
        return dispatchList;
      }
      set { dispatchList = value; }
    }

    /// <summary>
    /// Lista wysłanych funkcjonariuszy do zdarzenia
    /// </summary>
    public List<DispatchedBSIS> DispatchedBSISList
    {
      get
      {
        if (dispatchedBSISList == null) dispatchedBSISList = ((IIncidentDAO)DAO).GetDispatchedBSISList(this);
        return dispatchedBSISList;
      }
      set { dispatchedBSISList = value; }
    }

    /// <summary>
    /// Lista wysłanych funkcjonariuszy głównych do zdarzenia
    /// </summary>
    public List<DispatchedBSIS> DispatchedMainBSISList
    {
      get
      {
        // Loads only the main BSIS entries. If dispatches have not been loaded, it also seeds
        // dispatchList from the Dispatch of each entry, in the same order.
        if (dispatchedMainBSISList == null)
        {
          dispatchedMainBSISList = ((IIncidentDAO)DAO).GetDispatchedMainBSISList(this);
          // Because dispatchList is then non-null, a later DispatchList read returns only these
          // seeded dispatches instead of asking the DAO for the full list.
          if (dispatchList == null)
          {
            this.dispatchList = new List<Dispatch>();
            this.dispatchList.AddRange(dispatchedMainBSISList.Select(x => x.Dispatch));
          }
        }
        return dispatchedMainBSISList;
      }
      set { dispatchedMainBSISList = value; }
    }

    /// <summary>
    /// Lista jednostek wysłanych do zdarzenia
    /// </summary>
    public List<DispatchedCrew> DispatchedCrewList
    {
      get
      {
        if (dispatchedCrewList == null) dispatchedCrewList = ((IIncidentDAO)DAO).GetDispatchedCrewList(this);
        return dispatchedCrewList;
      }
      set { dispatchedCrewList = value; }
    }

    /// <summary>
    /// Lista wpisów do dziennika do zdarzenia
    /// </summary>
    public List<IncidentDiary> IncidentDiaryList
    {
      get
      {
        if (incidentDiaryList == null) incidentDiaryList = ((IIncidentDAO)DAO).GetIncidentDiaryList(this);
        return incidentDiaryList;
      }
      set { incidentDiaryList = value; }
    }

    /// <summary>
    /// Lista powiązań zdarzenia lokalnego
    /// </summary>
    public List<IncidentLocalGrouping> IncidentLocalGroupingList
    {
      get
      {
        if (incidentLocalGroupingList == null) incidentLocalGroupingList = ((IIncidentDAO)DAO).GetIncidentLocalGroupingList(this);
        return incidentLocalGroupingList;
      }
      set { incidentLocalGroupingList = value; }
    }

    /// <summary>
    /// Powiązane incydenty lokalne (pożary, MZ, Pomoc pożarowa, pomoc miejscowym)
    /// </summary>
    public List<Incident> GroupedIncidentList
    {
      get
      {
        if (groupedIncidentList == null) groupedIncidentList = ((IIncidentDAO)DAO).GetGroupedIncidentList(this);
        return groupedIncidentList;
      }
      set { groupedIncidentList = value; }
    }

    /// <summary>
    /// Lista zbioru odpowiedzialności zdarzenia (powiązań z OU)
    /// </summary>
    public List<IncidentVisibility> IncidentVisibilityList
    {
      get
      {
        if (incidentVisibilityList == null) incidentVisibilityList = ((IIncidentDAO)DAO).GetIncidentVisibilityList(this);
        return incidentVisibilityList;
      }
      set { incidentVisibilityList = value; }
    }

    /// <summary>
    /// Rozszerzona nazwa skrócona zdarzenia
    /// </summary>
    public string ExtendedShortcut
    {
      // Short code for the current type and stage, not cached; it changes as soon as a timestamp
      // or the type id changes.
      get { return GetExtendedShortcut(); }
    }

    /// <summary>
    /// Lista incydentów powiązanych z danym incydentem
    /// </summary>
    public List<IncidentLink> IncidentLinkList
    {
      get
      {
        if (incidentLinkList == null) incidentLinkList = ((IIncidentDAO)DAO).GetIncidentLinkList(this);
        return incidentLinkList;
      }
      set { incidentLinkList = value; }
    }

    /// <summary>
    /// Lista linków URI skojarzonych ze zdarzeniem
    /// </summary>
    public List<URILink> URILinksList
    {
      get
      {
        if (uriLinksList == null) uriLinksList = ((IIncidentDAO)DAO).GetURILinksList(this);
        return uriLinksList;
      }
      set { uriLinksList = value; }
    }

    /// <summary>
    /// Lista zdarzeń skojarzonych z tym zdarzeniem
    /// </summary>
    public List<Incident> CombinedIncidentList
    {
      get
      {
        // Filled by the DAO's GetCombinedIncidents. The Combined flag above is a separate stored
        // value and is not derived from this list.
        if (combinedIncidentList == null) combinedIncidentList = ((IIncidentDAO)DAO).GetCombinedIncidents(this);
        return combinedIncidentList;
      }
      set { combinedIncidentList = value; }
    }

    /// <summary>
    /// Lista próśb o zadysponowanie dodatkowych zasobów do zdarzenia
    /// </summary>
    public List<DispatchRequest> DispatchRequestList
    {
      get
      {
        if (dispatchRequestList == null) dispatchRequestList = ((IIncidentDAO)DAO).GetDispatchRequestList(this);
        return dispatchRequestList;
      }
      set { dispatchRequestList = value; }
    }
    #endregion

    #region Metody instancji obiektu
    /// <summary>
    /// Zwraca rozszerzoną nazwę skróconą
    /// </summary>
    public string GetExtendedShortcutDescription()
    {
      // Stage index: 3 when Finished is set, otherwise 2 when Localized is set, otherwise 1 when
      // Inception is set, otherwise 0. A later timestamp wins even if earlier ones are empty, so
      // Finished alone gives 3.
      int nameIndex = 0;
      if (Finished != null) nameIndex = 3;
      else if (Localized != null) nameIndex = 2;
      else if (Inception != null) nameIndex = 1;

      // The stored type id is cast to the IncidentType enum. Any id that does not match a listed
      // member falls to the default branch.
      switch((IncidentType)IncidentTypeId)
      {
        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Fire:
          {
            // Only Fire and LocalThreat have a label for each of the four stages. For example,
            // Fire with Localized set and Finished empty gives stage 2.
            switch (nameIndex)
            {
              case 3:
                return "Zakończono pożar";
              case 2:
                return "Opanowany pożar";
              case 1:
                return "Prowadzony Pożar";
              default:
                return "Pożar";
            }
          }
        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.LocalThreat:
          {
            switch (nameIndex)
            {
              case 3:
                return "Zakończone miejscowe zagrożenie";
              case 2:
                return "Opanowane miejscowe zagrożenie";
              case 1:
                return "Prowadzone miejscowe zagrożenie";
              default:
                return "Miejscowe zagrożenie";
            }
          }
        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Excersices:
          // The remaining types only tell finished (stage 3) from everything else. Stages 0, 1 and
          // 2 all give the same label.
          return nameIndex == 3 ? "Ćwiczenia zakończone" : "Ćwiczenia";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Supply:
          return nameIndex == 3 ? "Zakończono wyjazd gosp./admin." : "Wyjazd gospodarczy/administracyjny";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.KCKRiOLIncident:
          return nameIndex == 3 ? "Zakończono wyjazd KCKRiOL" : "Wyjazd KCKRiOL";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.AreaSecurity:
          return nameIndex == 3 ? "Zakończono przekazanie na zabezpieczenie rejonu" : "Przekazanie na zabezpieczenie rejonu";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.FalseAlarm:
          return nameIndex == 3 ? "Zakończono alarmem fałszywym" : "Alarm fałszywy";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.HelpFire:
          return nameIndex == 3 ? "Pomoc zakończona - pożar" : "Pomoc innym jednostkom - pożar";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.HelpLocalThreat:
          return nameIndex == 3 ? "Pomoc zakończona - miejscowe z." : "Pomoc innym jednostkom - miejscowe z.";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.HelpFalseAlarmFinished:
          return nameIndex == 3 ? "Pomoc zakończona alarmem fałszywym" : "Pomoc innym jednostkom - alarm fałszywy";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Error:
          return "Błąd";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.NoticeTransfered:
          return "Zgłoszenie przekazane";

        // Unknown types give an empty label rather than null. GetExtendedShortcut follows the same
        // rule, so the two methods must be kept in step when a type is added.
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Ustawia status dyspozycji dodatkowych zasobów na 'obsłużona'
    /// </summary>
    /// <param name="request">Dyspozycja dodatkowych zasobów</param>
    public void SetDispatchRequestHandled(DispatchRequest request)
    {
      // Passes the request to the DAO only when it is non-null and belongs to this incident by
      // IncidentId. Anything else is ignored silently, and the cached dispatchRequestList is not
      // updated here.
      if (request != null && request.IncidentId == this.Id)
      {
        ((IIncidentDAO)DAO).SetDispatchRequestHandled(request);
      }
    }

    /// <summary>
    /// Czy zdarzenie powiązane zostało załadowane?
    /// </summary>
    /// <returns>Czy zdarzenie powiązane zostało załadowane?</returns>
    public bool IsRelatedIncidentSet()
    {
      // These Is...Set checks read the backing field directly, so they never trigger the lazy load
      // that the matching property would.
      return relatedIncident != null;
    }

    /// <summary>
    /// Czy dodatkowe atrybuty zostały załadowane?
    /// </summary>
    /// <returns>Czy dodatkowe atrybuty zostały załadowane?</returns>
    public bool IsLocalAttributesSet()
    {
      return localAttributes != null;
    }

    /// <summary>
    /// Czy meldunek podstawowy został odczytany?
    /// </summary>
    /// <returns>Czy meldunek podstawowy został odczytany?</returns>
    public bool IsMeldunekSet()
    {
      return meldunek != null;
    }

    /// <summary>
    /// Czy lista meldunków została załadowana?
    /// </summary>
    /// <returns>Czy lista meldunków została załadowana?</returns>
    public bool IsIncident2NoticeListSet()
    {
      return incident2NoticeList != null;
    }

    /// <summary>
    /// Czy lista meldunków została załadowana?
    /// </summary>
    public bool IsNoticeListSet()
    {
      return noticeList != null;
    }

    /// <summary>
    /// Czy główny meldunek został załadowany?
    /// </summary>
    public bool IsMainNoticeSet()
    {
      return mainNotice != null;
    }

    /// <summary>
    /// Czy lista flag została załadowana?
    /// </summary>
    public bool IsIncidentFlagListSet()
    {
      return incidentFlagList != null;
    }

    /// <summary>
    /// Czy lista dyspozycji została załadowana?
    /// </summary>
    public bool IsDispatchListSet()
    {
      return dispatchList != null;
    }

    /// <summary>
    /// Czy lista wysłanych funkcjonariuszy została załadowana?
    /// </summary>
    public bool IsDispatchedBSISListSet()
    {
      return dispatchedBSISList != null;
    }

    /// <summary>
    /// Czy lista wysłanych funkcjonariuszy głównych została załadowana?
    /// </summary>
    public bool IsDispatchedMainBSISListSet()
    {
      return dispatchedMainBSISList != null;
    }

    /// <summary>
    /// Ustawia listę wysłanych funkcjonariuszy głównych
    /// </summary>
    public void SetDispatchedMainBSISList()
    {
      // Reads the property only for its side effect: it loads the main BSIS list and, if
      // dispatches were not loaded, seeds dispatchList from it.
      var x = this.DispatchedMainBSISList;
    }

    /// <summary>
    /// Czy lista wysłanych do zdarzenia jednostek została załadowana?
    /// </summary>
    public bool IsDispatchedCrewListSet()
    {
      return dispatchedCrewList != null;
    }

    /// <summary>
    /// Czy lista wpisów do dziennika została załadowana?
    /// </summary>
    public bool IsIncidentDiaryListSet()
    {
      return incidentDiaryList != null;
    }

    /// <summary>
    /// Czy lista powiązań zdarzeń lokalnych została załadowana?
    /// </summary>
    public bool IsIncidentLocalGroupingListSet()
    {
      return incidentLocalGroupingList != null;
    }

    /// <summary>
    /// Czy lista powiązanych zdarzeń lokalnych została załadowana?
    /// </summary>
    public bool IsGroupedIncidentListSet()
    {
      return groupedIncidentList != null;
    }

    /// <summary>
    /// Czy lista zbioru odpowiedzialności zdarzenia została załadowana?
    /// </summary>
    public bool IsIncidentVisibilityListSet()
    {
      return incidentVisibilityList != null;
    }

    /// <summary>
    /// Czy lista powiązań na incydenty została załadowana?
    /// </summary>
    public bool IsIncidentLinkListSet()
    {
      return incidentLinkList != null;
    }

    /// <summary>
    /// Czy lista powiązań na linki internetowe została załadowana?
    /// </summary>
    public bool IsURILinksListSet()
    {
      return uriLinksList != null;
    }

    /// <summary>
    /// Czy lista incydentów skojarzonych została załadowana?
    /// </summary>
    public bool IsCombinedIncidentListSet()
    {
      return combinedIncidentList != null;
    }

    /// <summary>
    /// Czy lista dyspozycji dodatkowych zasobów została załadowana?
    /// </summary>
    public bool IsDispatchRequestListSet()
    {
      return dispatchRequestList != null;
    }

    /// <summary>
    /// P. <see cref="PersistentObject.GetDBTableName()"/>
    /// </summary>
    public override string GetDBTableName()
    {
      // Database table name used by the base persistence code for this entity.
      return "SWD_INC_INCIDENTS";
    }

    /// <summary>
    /// P. <see cref="DataModel.InternalClone(bool)"/>
    /// </summary>
    protected override object InternalClone(bool readOnly)
    {
      // The base state is copied first by CloneEntity. The fields are then assigned directly,
      // bypassing the setters, so no SetChanged calls are made and timestamps are copied as they
      // are.
      var result = new Incident();
      base.CloneEntity(result, readOnly);

      result.incidentNo = incidentNo;
      result.relatedIncId = relatedIncId;
      // A related object is cloned only if it was already loaded. readOnly chooses between
      // CloneReadOnly and Clone for it and for every child below.
      if (this.IsRelatedIncidentSet())
      {
        if (readOnly) result.relatedIncident = (Incident)this.relatedIncident.CloneReadOnly();
        else result.relatedIncident = (Incident)this.relatedIncident.Clone();
      }
      result.migrated = migrated;
      result.srcOuId = srcOuId;
      result.handlingOuId = handlingOuId;
      result.areaOuId = areaOuId;
      result.incidentTypeId = incidentTypeId;
      result.incidentSubtypeId = incidentSubtypeId;
      result.meldunekId = meldunekId;
      if (this.IsMeldunekSet())
      {
        if (readOnly) result.meldunek = (MeldunekBase)this.meldunek.CloneReadOnly();
        else result.meldunek = (MeldunekBase)this.meldunek.Clone();
      }
      result.localized = localized;
      result.finished = finished;
      result.description = description;
      result.locAdmId = locAdmId;
      result.locDelegature = locDelegature;
      result.locLocality = locLocality;
      result.locSubcity = locSubcity;
      result.locStreet = locStreet;
      result.locAddrPoint = locAddrPoint;
      result.locApartment = locApartment;
      result.locObjectId = locObjectId;
      result.locObjectName = locObjectName;
      result.locFloor = locFloor;
      result.locFloorLevel = locFloorLevel;
      result.locLongitude = locLongitude;
      result.locLatitude = locLatitude;
      result.locRoadNumber = locRoadNumber;
      result.locRoadChainage = locRoadChainage;
      result.ewidNo = ewidNo;
      result.planned = planned;
      result.combined = combined;
      result.inception = inception;

      // The calculated counters are copied as well, so the clone reports the same counts without
      // recalculating them.
      result.dispatchesCount = this.dispatchesCount;
      result.dispatchedVehiclesCount = this.dispatchedVehiclesCount;

      result.regroupToOuId = this.regroupToOuId;
      result.hasFlags = this.hasFlags;
      result.kgInterest = this.kgInterest;
      result.kwInterest = this.kwInterest;

      result._exSiiN1 = this._exSiiN1;
      result._exSiiN2 = this._exSiiN2;
      result._exSiiS1 = this._exSiiS1;
      result._exSiiS2 = this._exSiiS2;
      result._exSiiSn1 = this._exSiiSn1;
      result._exSiiSn2 = this._exSiiSn2;
      result.dataVersion = this.dataVersion;
      result.dataMetadata = this.dataMetadata;

      result._cprEndpointOuId = this._cprEndpointOuId;
      result._cprEventId = this._cprEventId;

      if (this.IsLocalAttributesSet())
      {
        // The child's back-reference is cleared before cloning, so its clone is made without the
        // link to this incident. The clone is then pointed at result. The same detach, clone,
        // reattach steps repeat for each child list below.
        this.localAttributes.Incident = null;
        if (readOnly)
        {
          var newLocAttr = (IncidentLocalAttributes)this.localAttributes.CloneReadOnly();
          newLocAttr.Incident = result;
          result.localAttributes = newLocAttr;
        }
        else
        {
          var newLocAttr = (IncidentLocalAttributes)this.localAttributes.Clone();
          newLocAttr.Incident = result;
          result.localAttributes = newLocAttr;
        }
        // Restores the original back-reference once cloning is done, leaving the source object as
        // it was.
        this.localAttributes.Incident = this;
      }

      if (this.IsIncident2NoticeListSet())
      {
        // A new list is built for the clone, so adding to or removing from either list later does
        // not affect the other.
        result.incident2NoticeList = new List<Incident2Notice>();
        foreach (var i2n in this.incident2NoticeList)
        {
          i2n.Incident = null;
          if (readOnly)
          {
            var newI2N = (Incident2Notice)i2n.CloneReadOnly();
            newI2N.Incident = result;
            result.incident2NoticeList.Add(newI2N);
          }
          else
          {
            var newI2N = (Incident2Notice)i2n.Clone();
            newI2N.Incident = result;
            result.incident2NoticeList.Add(newI2N);
          }
          i2n.Incident = this;
        }
      }

      if (this.IsNoticeListSet())
      {
        // Notices have no back-reference handling here and are cloned one by one as they stand.
        result.noticeList = new List<Notice>();
        foreach (var n in this.noticeList)
        {
          if (readOnly) result.noticeList.Add((Notice)n.CloneReadOnly());
          else result.noticeList.Add((Notice)n.Clone());
        }
      }

      // The main notice is cloned separately from noticeList, so the clone's mainNotice is a
      // different object from its matching entry in noticeList.
      if (this.IsMainNoticeSet())
      {
        if (readOnly) result.mainNotice = (Notice)this.mainNotice.CloneReadOnly();
        else result.mainNotice = (Notice)this.mainNotice.Clone();
      }

      if (this.IsIncidentFlagListSet())
      {
        result.incidentFlagList = new List<IncidentFlag>();
        foreach (var i in this.incidentFlagList)
        {
          i.Incident = null;
          if (readOnly)
          {
            var newIF = (IncidentFlag)i.CloneReadOnly();
            newIF.Incident = result;
            result.incidentFlagList.Add(newIF);
          }
          else
          {
            var newIF = (IncidentFlag)i.Clone();
            newIF.Incident = result;
            result.incidentFlagList.Add(newIF);
          }
          i.Incident = this;
        }
      }

      // Dispatches must be cloned before the BSIS lists, because those lists look up their
      // dispatch in result.dispatchList by DispatchId.
      if (this.IsDispatchListSet())
      {
        result.dispatchList = new List<Dispatch>();
        foreach (var i in this.dispatchList)
        {
          i.Incident = null;
          if (readOnly)
          {
            var newD = (Dispatch)i.CloneReadOnly();
            newD.Incident = result;
            result.dispatchList.Add(newD);
          }
          else
          {
            var newD = (Dispatch)i.Clone();
            newD.Incident = result;
            result.dispatchList.Add(newD);
          }
          i.Incident = this;
        }
      }

      if (this.IsDispatchedBSISListSet())
      {
        // This goes through the property setter, which only stores the new list, and the loop then
        // adds to the same list through the field.
        result.DispatchedBSISList = new List<DispatchedBSIS>();
        foreach (var i in this.dispatchedBSISList)
        {
          // The dispatch reference is kept aside and cleared, so the BSIS clone does not carry a
          // copy of it, and it is put back after cloning.
          var dispatch = i.Dispatch;
          i.Dispatch = null;
          if (readOnly)
          {
            var bsis = (DispatchedBSIS)i.CloneReadOnly();
            if (result.dispatchList != null)
            {
              // Relinks the clone to the cloned dispatch with the same DispatchId. If dispatches
              // were not loaded, or none matches, the clone's Dispatch stays null.
              bsis.Dispatch = result.dispatchList.FirstOrDefault(d => d.Id == bsis.DispatchId);
            }
            result.dispatchedBSISList.Add(bsis);
          }
          else
          {
            var bsis = (DispatchedBSIS)i.Clone();
            if (result.dispatchList != null)
            {
              bsis.Dispatch = result.dispatchList.FirstOrDefault(d => d.Id == bsis.DispatchId);
            }
            result.dispatchedBSISList.Add(bsis);
          }
          i.Dispatch = dispatch;
        }
      }

      // Same steps for the main BSIS list. It relinks against result.dispatchList, which exists
      // only if this incident's dispatches were loaded.
      if (this.IsDispatchedMainBSISListSet())
      {
        result.dispatchedMainBSISList = new List<DispatchedBSIS>();
        foreach (var i in this.dispatchedMainBSISList)
        {
          var dispatch = i.Dispatch;
          i.Dispatch = null;
          if (readOnly)
          {
            var bsis = (DispatchedBSIS)i.CloneReadOnly();
            if (result.dispatchList != null)
            {
              bsis.Dispatch = result.dispatchList.FirstOrDefault(d => d.Id == bsis.DispatchId);
            }
            result.dispatchedMainBSISList.Add(bsis);
          }
          else
          {
            var bsis = (DispatchedBSIS)i.Clone();
            if (result.dispatchList != null)
            {
              bsis.Dispatch = result.dispatchList.FirstOrDefault(d => d.Id == bsis.DispatchId);
            }
            result.dispatchedMainBSISList.Add(bsis);
          }
          i.Dispatch = dispatch;
        }
      }

      // Dispatch requests, diary entries, visibility entries and incident links all follow the
      // same detach, clone, reattach pattern on their Incident reference.
      if (this.IsDispatchRequestListSet())
      {
        result.dispatchRequestList = new List<DispatchRequest>();
        foreach (var i in this.dispatchRequestList)
        {
          i.Incident = null;
          if (readOnly)
          {
            var newDR = (DispatchRequest)i.CloneReadOnly();
            newDR.Incident = result;
            result.dispatchRequestList.Add(newDR);
          }
          else
          {
            var newDR = (DispatchRequest)i.Clone();
            newDR.Incident = result;
            result.dispatchRequestList.Add(newDR);
          }
          i.Incident = this;
        }
      }

      if (this.IsIncidentDiaryListSet())
      {
        result.incidentDiaryList = new List<IncidentDiary>();
        foreach (var i in this.incidentDiaryList)
        {
          i.Incident = null;
          if (readOnly)
          {
            var diary = (IncidentDiary)i.CloneReadOnly();
            diary.Incident = result;
            result.incidentDiaryList.Add(diary);
          }
          else
          {
            var diary = (IncidentDiary)i.Clone();
            diary.Incident = result;
            result.incidentDiaryList.Add(diary);
          }
          i.Incident = this;
        }
      }

      // A grouping links a master and a slave incident. The side equal to this incident is
      // detached, and the other side, if loaded, is kept aside and also cleared before cloning.
      if (this.IsIncidentLocalGroupingListSet())
      {
        result.incidentLocalGroupingList = new List<IncidentLocalGrouping>();
        foreach (var i in this.incidentLocalGroupingList)
        {
          Incident slaveOrMaster = null;
          // If neither the master id nor the slave id matches this incident, nothing is detached
          // and the grouping is cloned with both references as they are.
          if (i.MasterIncidentId == this.Id)
          {
            i.MasterIncident = null;
            if (i.IsSlaveIncidentSet()) slaveOrMaster = i.SlaveIncident;
            i.SlaveIncident = null;
          }
          else if (i.SlaveIncidentId == this.Id)
          {
            i.SlaveIncident = null;
            if (i.IsMasterIncidentSet()) slaveOrMaster = i.MasterIncident;
            i.MasterIncident = null;
          }
          if (readOnly)
          {
            var newIG = (IncidentLocalGrouping)i.CloneReadOnly();
            // Only the side whose id matches result.Id is pointed at the clone. The other incident
            // is not copied, so that side of the cloned grouping stays empty.
            if (newIG.MasterIncidentId == result.Id) newIG.MasterIncident = result;
            else if (newIG.SlaveIncidentId == result.Id) newIG.SlaveIncident = result;
            result.incidentLocalGroupingList.Add(newIG);
          }
          else
          {
            var newIG = (IncidentLocalGrouping)i.Clone();
            if (newIG.MasterIncidentId == result.Id) newIG.MasterIncident = result;
            else if (newIG.SlaveIncidentId == result.Id) newIG.SlaveIncident = result;
            result.incidentLocalGroupingList.Add(newIG);
          }
          // Restores the source grouping: this incident goes back on its own side, and the other
          // side gets the object kept aside, or null if it was never loaded.
          if (i.MasterIncidentId == this.Id)
          {
            i.MasterIncident = this;
            i.SlaveIncident = slaveOrMaster;
          }
          else if (i.SlaveIncidentId == this.Id)
          {
            i.SlaveIncident = this;
            i.MasterIncident = slaveOrMaster;
          }
        }
      }

      // Grouped incidents are full Incident clones, each of which clones its own loaded
      // collections in turn.
      if (this.IsGroupedIncidentListSet())
      {
        result.groupedIncidentList = new List<Incident>();
        foreach (var i in this.groupedIncidentList)
        {
          if (readOnly) result.groupedIncidentList.Add((Incident)i.CloneReadOnly());
          else result.groupedIncidentList.Add((Incident)i.Clone());
        }
      }

      // Each visibility entry is detached from this incident, cloned and attached to the result,
      // then reattached here.
      if (this.IsIncidentVisibilityListSet())
      {
        result.incidentVisibilityList = new List<IncidentVisibility>();
        foreach (var i in this.incidentVisibilityList)
        {
          i.Incident = null;
          if (readOnly)
          {
            var iv = (IncidentVisibility)i.CloneReadOnly();
            iv.Incident = result;
            result.incidentVisibilityList.Add(iv);
          }
          else
          {
            var iv = (IncidentVisibility)i.Clone();
            iv.Incident = result;
            result.incidentVisibilityList.Add(iv);
          }
          i.Incident = this;
        }
      }

      if (this.IsIncidentLinkListSet())
      {
        result.incidentLinkList = new List<IncidentLink>();
        foreach (var i in this.incidentLinkList)
        {
          i.Incident = null;
          if (readOnly)
          {
            var il = (IncidentLink)i.CloneReadOnly();
            il.Incident = result;
            result.incidentLinkList.Add(il);
          }
          else
          {
            var il = (IncidentLink)i.Clone();
            il.Incident = result;
            result.incidentLinkList.Add(il);
          }
          i.Incident = this;
        }
      }

      // URI links carry no back-reference handling and are cloned individually.
      if (this.IsURILinksListSet())
      {
        result.uriLinksList = new List<URILink>();
        foreach (var i in this.uriLinksList)
        {
          if (readOnly) result.uriLinksList.Add((URILink)i.CloneReadOnly());
          else result.uriLinksList.Add((URILink)i.Clone());
        }
      }

      return result;
    }

    /// <summary>
    /// Short-code twin of GetExtendedShortcutDescription. It uses the same stage index (3 finished,
    /// 2 localized, 1 inception, 0 none) and the same type switch, and feeds IncidentInfo and
    /// ExtendedShortcut.
    /// </summary>
    private string GetExtendedShortcut()
    {
      int index = 0;
      if (Finished != null) index = 3;
      else if (Localized != null) index = 2;
      else if (Inception != null) index = 1;

      // For example, a Fire with only Inception set gives stage 1 and the code "PP". A LocalThreat
      // with no timestamps gives "MZ".
      switch((IncidentType)IncidentTypeId)
      {
        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Fire:
          {
            switch (index)
            {
              case 3:
                return "KP";
              case 2:
                return "OP";
              case 1:
                return "PP";
              default:
                return "P";
            };
          }
        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.LocalThreat:
          {
            switch (index)
            {
              case 3:
                return "KM";
              case 2:
                return "OM";
              case 1:
                return "PM";
              default:
                return "MZ";
            };
          }
        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Excersices:
          // The other types have two codes each: one for stage 3 and one for every earlier stage.
          return index == 3 ? "CZ" : "CW";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Supply:
          return index == 3 ? "KWG" : "WG";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.KCKRiOLIncident:
          return index == 3 ? "ZKG" : "WKG";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.AreaSecurity:
          return index == 3 ? "KZR" : "PZR";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.FalseAlarm:
          return index == 3 ? "KA" : "AF";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.HelpFire:
          return index == 3 ? "PZP" : "PIP";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.HelpLocalThreat:
          return index == 3 ? "PZM" : "PIM";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.HelpFalseAlarmFinished:
          return index == 3 ? "PZA" : "PIA";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Error:
          return "BL";

        case Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.NoticeTransfered:
          return "ZPR";

        // Unknown types give an empty code, so IncidentInfo then shows the number followed by an
        // empty slot, as in "X1, ".
        default:
          return string.Empty;
      }
    }
    #endregion
  }
}
