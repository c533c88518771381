using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    /// <summary>
    /// Persistent reserve entity. Scalar setters report old and new values through SetChanged
    /// before storing, and related objects are loaded on first access through the DAO and cached
    /// until the field is cleared or replaced.
    /// </summary>
    public class Reserve : StandardPersistentEntity
    {
        #region Pola prywatne

        private long parentId;

        private Reserve parent;

        private ReserveKind reserveType;

        private long administratorOuId;

        private long? responsibleOuId;

        private String reserveName;

        private String variation;

        private String cryptonym;

        private bool gsMainAvailable;

        private String orderNo;

        private bool inheritPermissions;

        private ReserveStatus status;

        private String reserveUserId;

        private int? sortKey;

        private long? docLinkId;

        private URILink docLink;

        private List<ReserveVisibility> reserveVisibilityList;

        private List<OrganizationUnit> visibleOUList;

        private List<OrganizationUnit> inheritedVisibleOUList;

        private List<ReserveFormDirection> reserveFormDirectionList;

        private List<BSISReserveAssignment> bsisReserveAssignmentList;

        private List<BSISElement> bsisElementList;

        private long? cooKwOuId;
        #endregion

        /// <summary>
        /// Id odwodu nadrzednego. dla odwodu glownego wskazuje na siebie samego
        /// </summary>
        public long ParentId
        {
            get
            {
                return this.parentId;
            }
            set
            {
                // SetChanged receives the old value first, so it must run before the field is
                // overwritten.
                this.SetChanged(parentId, value);
                this.parentId = value;
            }
        }

        /// <summary>
        /// Odwod nadrzedny. Dla odwodu glownego wskazuje na samego siebie
        /// </summary>
        public Reserve Parent
        {
            get
            {
                // A main reserve stores its own Id as ParentId, so for it Parent is always null
                // rather than a reference to itself.
                if(this.parentId==this.Id)
                {
                    this.parent=null;
                }
                else
                {
                    // The cached parent is reused only while its Id still matches parentId.
                    // Changing ParentId therefore forces a fresh read on the next access.
                    if ((this.parent == null) || (this.parent != null &&! this.parent.Id.Equals(this.parentId)))
                    {
                        this.parent = new Reserve();
                        this.parent.Id = this.parentId;
                        // If the read fails, Parent returns null and no stale object is left in
                        // the cache.
                        if (!this.parent.Read())
                        {
                            this.parent = null;
                        }
                    }
                }
                return this.parent;
            }
            set
            {
                // Only an object whose Id equals the stored ParentId is accepted. Set ParentId
                // first, then Parent, or an ArgumentException is thrown.
                if ((value != null) && (value.Id != this.parentId))
                {
                    throw new ArgumentException("Ustawiany obiekt Parent ma inny Id niż zapisany!", "Parent");
                }
                this.parent = value;
            }
        }

        /// <summary>
        /// Rodzaj odwodu, COO - krajowy, WOO - wojewódzki
        /// </summary>
        public ReserveKind ReserveType
        {
            get
            {
                return this.reserveType;
            }
            set
            {
                this.SetChanged(reserveType, value);
                this.reserveType = value;
            }
        }

        /// <summary>
        /// Id JRG próbujących zadysponować odwód po bsis=null
        /// </summary>
        public long AdministratorOuId
        {
            get
            {
                return this.administratorOuId;
            }
            set
            {
                this.SetChanged(administratorOuId, value);
                this.administratorOuId = value;
            }
        }

        /// <summary>
        /// JRG próbująca zadysponować odwód
        /// </summary>
        public OrganizationUnit AdministratorOU
        {
            get
            {
                // The lookup always runs, including when the id is zero. What comes back for an
                // unknown id depends on the OU dictionary.
                return DataFramework.OUDictionaryFramework.GetOUById(this.administratorOuId);
            }
        }

        /// <summary>
        /// Id JRG odpowiedzialnej za zadysponowanie odwoduu
        /// </summary>
        public long? ResponsibleOuId
        {
            get
            {
                return this.responsibleOuId;
            }
            set
            {
                this.SetChanged(responsibleOuId, value);
                this.responsibleOuId = value;
            }
        }

        /// <summary>
        /// JRG odpowiedzialna za zadysponowanie odwoduu
        /// </summary>
        public OrganizationUnit ResponsibleOU
        {
            get
            {
                // When no responsible unit is set, this returns null without querying the
                // dictionary.
                if (this.responsibleOuId.HasValue)
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(this.responsibleOuId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Id jednostki mająca na nazwie człon Kierujący Działaniami - Koordynator
        /// </summary>
        public long? CooKwOuId
        {
            get
            {
                return this.cooKwOuId;
            }
            set
            {
                this.SetChanged(cooKwOuId, value);
                this.cooKwOuId = value;
            }
        }

        /// <summary>
        /// Jednostka mająca na nazwie człon Kierujący Działaniami - Koordynator
        /// </summary>
        public OrganizationUnit CooKWOu
        {
            get
            {
                if (this.cooKwOuId.HasValue)
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(this.cooKwOuId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Kryptonim odwodu
        /// </summary>
        public String ReserveName
        {
            get
            {
                return this.reserveName;
            }
            set
            {
                this.SetChanged(reserveName, value);
                this.reserveName = value;
            }
        }

        /// <summary>
        /// Oznaczenie odwodu
        /// </summary>
        public String Variation
        {
            get
            {
                return this.variation;
            }
            set
            {
                this.SetChanged(variation, value);
                this.variation = value;
            }
        }

        /// <summary>
        /// Skrót odwodu
        /// </summary>
        public String Cryptonym
        {
            get
            {
                return this.cryptonym;
            }
            set
            {
                this.SetChanged(cryptonym, value);
                this.cryptonym = value;
            }
        }

        /// <summary>
        /// wskazuje czy glowne wojewodow gs oznaczone jako dostepne
        /// </summary>
        public bool GsMainAvailable
        {
            get
            {
                return this.gsMainAvailable;
            }
            set
            {
                this.SetChanged(gsMainAvailable, value);
                this.gsMainAvailable = value;
            }
        }

        /// <summary>
        /// Numer rozkazu
        /// </summary>
        public String OrderNo
        {
            get
            {
                return this.orderNo;
            }
            set
            {
                this.SetChanged(orderNo, value);
                this.orderNo = value;
            }
        }

        /// <summary>
        /// Flaga dziedziczenia
        /// </summary>
        public bool InheritPermissions
        {
            get
            {
                return this.inheritPermissions;
            }
            set
            {
                // Toggling the flag drops the cached inherited visibility list, so the next read
                // of InheritedVisibleOUList reloads it under the new setting. Setting the same
                // value keeps the cache.
                if (value != this.inheritPermissions)
                {
                    this.inheritedVisibleOUList = null;
                }
                this.SetChanged(inheritPermissions, value);
                this.inheritPermissions = value;
            }
        }

        /// <summary>
        /// Kolejnosc
        /// </summary>
        public int? SortKey
        {
            get
            {
                return this.sortKey;
            }
            set
            {
                this.SetChanged(sortKey, value);
                this.sortKey = value;
            }
        }

        /// <summary>
        /// Id użytkownika systemu, który wpisał informacje odnośnie dysponowania odwodem.
        /// </summary>
        public String ReserveUserId
        {
            get
            {
                return this.reserveUserId;
            }
            set
            {
                this.SetChanged(reserveUserId, value);
                this.reserveUserId = value;
            }
        }

        /// <summary>
        /// Id Linka do dokumentu
        /// </summary>
        public long? DocLinkId
        {
            get
            {
                return this.docLinkId;
            }
            set
            {
                this.SetChanged(docLinkId, value);
                this.docLinkId = value;
            }
        }

        /// <summary>
        /// Link do dokumentu wskazujący na powołanie
        /// </summary>
        public URILink DocLink
        {
            get
            {
                // Without a document link id, any cached link is discarded and null is returned.
                if (!this.docLinkId.HasValue)
                {
                    this.docLink=null;
                }
                else
                {
                    if ((this.docLink == null) || (this.docLink != null && !this.docLink.Id.Equals(this.docLinkId.Value)))
                    {
                        this.docLink = new URILink();
                        this.docLink.Id = this.docLinkId.Value;
                        if (!this.docLink.Read())
                        {
                            this.docLink = null;
                        }
                    }
                }
                return this.docLink;
            }
            set
            {
                // The link must carry the same Id as DocLinkId. A nullable comparison means a
                // non-null link is rejected while DocLinkId is null.
                if ((value != null) && (value.Id != this.docLinkId))
                {
                    throw new ArgumentException("Ustawiany obiekt DocLink ma inny Id niż zapisany!", "DocLink");
                }
                this.docLink = value;
            }
        }

        /// <summary>
        /// Status odwodu dla użytkownika zalogowanego
        /// </summary>
        public ReserveStatus Status
        {
            get
            {
                // The status is loaded once per instance from the DAO. Assign null to force a
                // reload.
                if (this.status == null)
                {
                    this.status = ((IReserveDAO)this.DAO).GetReserveStatus(this);
                }
                return this.status;
            }
            set
            {
                // The status must belong to this reserve, meaning its ReserveId equals Id.
                if ((value != null) && (value.ReserveId != this.Id))
                {
                    throw new ArgumentException("Ustawiany obiekt Status ma inny Id niż zapisany!", "Status");
                }
                this.status = value;
            }
        }

        /// <summary>
        /// Lista encji ReserveVisibility powiązanych poprzez pole ReserveId
        /// </summary>
        public List<ReserveVisibility> ReserveVisibilityList
        {
            get
            {
                if (this.reserveVisibilityList == null)
                {
                    // All lazy lists below follow one rule: null means not loaded, and the getter
                    // then loads from the DAO and caches. An empty list counts as loaded and is
                    // never reloaded.
                    this.reserveVisibilityList = ((IReserveDAO)this.DAO).GetReserveVisibilityList(this);
                }
                return this.reserveVisibilityList;
            }
            set
            {
                this.reserveVisibilityList = value;
            }
        }

        /// <summary>
        /// Lista encji ReserveFormDirection powiązanych poprzez pole ReserveId
        /// </summary>
        public List<ReserveFormDirection> ReserveFormDirectionList
        {
            get
            {
                if (this.reserveFormDirectionList == null)
                {
                    this.reserveFormDirectionList = ((IReserveDAO)this.DAO).GetReserveFormDirectionList(this);
                }
                return this.reserveFormDirectionList;
            }
            set
            {
                this.reserveFormDirectionList = value;
            }
        }

        /// <summary>
        /// Lista encji BsisReserveAssignment powiązanych poprzez pole ReserveId
        /// </summary>
        public List<BSISReserveAssignment> BsisReserveAssignmentList
        {
            get
            {
                if (this.bsisReserveAssignmentList == null)
                {
                    this.bsisReserveAssignmentList = ((IReserveDAO)this.DAO).GetBsisReserveAssignmentList(this);
                }
                return this.bsisReserveAssignmentList;
            }
            set
            {
                this.bsisReserveAssignmentList = value;
            }
        }

        /// <summary>
        /// Lista JRG którym przysługuje podgląd odwodu
        /// </summary>
        public List<OrganizationUnit> VisibleOUList
        {
            get
            {
                if (this.visibleOUList == null)
                {
                    this.visibleOUList = ((IReserveDAO)this.DAO).GetVisibleOUList(this);
                }
                return this.visibleOUList;
            }
            set
            {
                this.visibleOUList = value;
            }
        }

        /// <summary>
        /// Lista JRG którym przysługuje podgląd odwodu
        /// </summary>
        public List<OrganizationUnit> InheritedVisibleOUList
        {
            get
            {
                if (this.inheritedVisibleOUList == null)
                {
                    this.inheritedVisibleOUList = ((IReserveDAO)this.DAO).GetInheritedVisibleOUList(this);
                }
                return this.inheritedVisibleOUList;
            }
            set
            {
                this.inheritedVisibleOUList = value;
            }
        }

        /// <summary>
        /// Lista elementów bsis będących odwodami na zdarzeniach (incidentID->BsisId)
        /// </summary>
        public List<BSISElement> BsisElementList
        {
            get
            {
                if (this.bsisElementList == null)
                {
                    this.bsisElementList = ((IReserveDAO)this.DAO).GetBsisElementList(this);
                }
                return this.bsisElementList;
            }
            set
            {
                this.bsisElementList = value;
            }
        }

        /// <summary>
        /// Sprawdza czy Reserve może zostać zdysponowany w ramach uprawnień usługi.
        /// </summary>
        /// <param name="error">obsługa błędów</param>
        /// <returns></returns>
        public bool CanDispatch(out string error)
        {
            error = string.Empty;
            // A COO reserve may be dispatched only when the logged-in user's unit has the type id
            // given here. Any other kind falls through to the next checks.
            if (this.ReserveType == ReserveKind.COO && DataFramework.LoggedUser.OU.TypeId != (long)OrganizationUnitTypes.KG)
            {
                error = "Tylko jednostka KG może zadysponować odwód typu COO!";
                return false;
            }
            else if (this.ReserveType == ReserveKind.WOO && this.AdministratorOuId != DataFramework.LoggedUser.OUId)
            {
                error = "Tylko jednostka administratora może zadysponować odwód typu WOO!";
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Zwraca true jeżeli na polu Parent istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu Parent która przypisałaby wartość do pola Parent.
        /// </summary>
        public bool IsParentSet()
        {
            // This checks only the cache field and never triggers a read, so it can be false even
            // when a parent exists in the database.
            return this.parent != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu DocLink istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu DocLink które przypisałaby wartość do pola DocLink.
        /// </summary>
        public bool IsDocLinkSet()
        {
            return this.docLink != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu ReserveVisibilityList istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu ReserveVisibilityList które przypisałaby wartość do pola ReserveVisibilityList.
        /// </summary>
        public bool IsReserveVisibilityListSet()
        {
            return this.reserveVisibilityList != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu ReserveFormDirectionList istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu ReserveFormDirectionList które przypisałaby wartość do pola ReserveFormDirectionList.
        /// </summary>
        public bool IsReserveFormDirectionListSet()
        {
            return this.reserveFormDirectionList != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu BsisReserveAssignmentList istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu BsisReserveAssignmentList które przypisałaby wartość do pola BsisReserveAssignmentList.
        /// </summary>
        public bool IsBsisReserveAssignmentListSet()
        {
            return this.bsisReserveAssignmentList != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu VisibleOUList istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu VisibleOUList które przypisałaby wartość do pola VisibleOUList.
        /// </summary>
        public bool IsVisibleOUListSet()
        {
            return this.visibleOUList != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu BsisElementList istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu BsisElementList które przypisałaby wartość do pola BsisElementList.
        /// </summary>
        public bool IsBsisElementListSet()
        {
            return this.bsisElementList != null;
        }

        /// <summary>
        /// Zwraca true jeżeli na polu Status istnieje faktyczna wartość
        /// a false tylko wtedy gdy pole ma wartość null, co oznacza że
        /// na obiekcie nie operowano metodą Set ani nie wywołano metody Get
        /// na polu Status które przypisałaby wartość do pola Status.
        /// </summary>
        public bool IsStatusSet()
        {
            return this.status != null;
        }

        /// <summary>
        /// Zwraca nazwe tabeli w bazie danych dla tej encji.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_RESERVES";
        }

        /// <summary>
        /// Zwraca kopię tej encji zdefiniowaną co do wartości, a nie co do referencji.
        /// Kopia będzie miała identyczny Id i zawartość pól jak oryginał.
        /// Metoda CloneReadOnly() zwróci kopię niemodyfikowalną.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            Reserve res = new Reserve();
            // Base fields such as Id come from CloneEntity. Only fields added by this class are
            // copied below.
            this.CloneEntity(res, readOnly);
            res.parentId = this.parentId;
            // Related objects are copied only when already cached, so cloning never causes
            // database reads.
            if (this.IsParentSet())
            {
                if (readOnly)
                res.parent = (Reserve)this.parent.CloneReadOnly();
                else
                res.parent = (Reserve)this.parent.Clone();
            }
            res.reserveType = this.reserveType;
            res.administratorOuId = this.administratorOuId;
            res.responsibleOuId = this.responsibleOuId;
            res.reserveName = this.reserveName;
            res.variation = this.variation;
            res.cryptonym = this.cryptonym;
            res.gsMainAvailable = this.gsMainAvailable;
            res.orderNo = this.orderNo;
            res.inheritPermissions = this.inheritPermissions;
            res.docLinkId = this.docLinkId;
            res.cooKwOuId = this.cooKwOuId;
            res.sortKey = this.sortKey;
            res.reserveUserId = this.reserveUserId;
            if (this.IsDocLinkSet())
            {
                if (readOnly)
                res.docLink = (URILink)this.docLink.CloneReadOnly();
                else
                res.docLink = (URILink)this.docLink.Clone();
            }
            if (this.IsStatusSet())
            {
                // The back-reference is cut before cloning the status so that its clone does not
                // clone this reserve again, which would recurse endlessly. The link is then
                // pointed at the copy and restored on the original.
                this.status.Reserve=null;
                if (readOnly)
                {
                    ReserveStatus status = (ReserveStatus)this.status.CloneReadOnly();
                    status.Reserve=res;
                    res.status=status;
                }
                else
                {
                    ReserveStatus status= (ReserveStatus) this.status.Clone();
                    status.Reserve=res;
                    res.status=status;
                }
                this.status.Reserve=this;
            }
            if (this.IsReserveVisibilityListSet())
            {
                // Each child list is rebuilt with new elements whose back-reference points at the
                // copy. The original's children are restored to point at this instance afterwards.
                res.reserveVisibilityList = new List<ReserveVisibility>();
                foreach (ReserveVisibility reserveVisibility in this.reserveVisibilityList)
                {
                    reserveVisibility.Reserve=null;
                    if (readOnly)
                    {
                        ReserveVisibility reservevisibility= (ReserveVisibility) reserveVisibility.CloneReadOnly();
                        reservevisibility.Reserve = res;
                        res.reserveVisibilityList.Add(reservevisibility);
                    }
                    else
                    {
                        ReserveVisibility reservevisibility= (ReserveVisibility) reserveVisibility.Clone();
                        reservevisibility.Reserve = res;
                        res.reserveVisibilityList.Add(reservevisibility);
                    }
                    reserveVisibility.Reserve = this;
                }
            }
            if (this.IsReserveFormDirectionListSet())
            {
                res.reserveFormDirectionList = new List<ReserveFormDirection>();
                foreach (ReserveFormDirection reserveFormDirection in this.reserveFormDirectionList)
                {
                    reserveFormDirection.Reserve=null;
                    if (readOnly)
                    {
                        ReserveFormDirection reserveformdirection= (ReserveFormDirection) reserveFormDirection.CloneReadOnly();
                        reserveformdirection.Reserve = res;
                        res.reserveFormDirectionList.Add(reserveformdirection);
                    }
                    else
                    {
                        ReserveFormDirection reserveformdirection= (ReserveFormDirection) reserveFormDirection.Clone();
                        reserveformdirection.Reserve = res;
                        res.reserveFormDirectionList.Add(reserveformdirection);
                    }
                    reserveFormDirection.Reserve = this;
                }
            }
            if (this.IsBsisReserveAssignmentListSet())
            {
                res.bsisReserveAssignmentList = new List<BSISReserveAssignment>();
                foreach (BSISReserveAssignment bsisReserveAssignment in this.bsisReserveAssignmentList)
                {
                    bsisReserveAssignment.Reserve=null;
                    if (readOnly)
                    {
                        BSISReserveAssignment bsisreserveassignment= (BSISReserveAssignment) bsisReserveAssignment.CloneReadOnly();
                        bsisreserveassignment.Reserve = res;
                        res.bsisReserveAssignmentList.Add(bsisreserveassignment);
                    }
                    else
                    {
                        BSISReserveAssignment bsisreserveassignment= (BSISReserveAssignment) bsisReserveAssignment.Clone();
                        bsisreserveassignment.Reserve = res;
                        res.bsisReserveAssignmentList.Add(bsisreserveassignment);
                    }
                    bsisReserveAssignment.Reserve = this;
                }
            }
            // BSIS elements hold no back-reference here, so they are cloned directly.
            if (this.IsBsisElementListSet())
            {
                res.bsisElementList = new List<BSISElement>();
                foreach (BSISElement bsisElement in this.bsisElementList)
                {
                    if (readOnly)
                    res.bsisElementList.Add((BSISElement) bsisElement.CloneReadOnly());
                    else
                    res.bsisElementList.Add((BSISElement) bsisElement.Clone());
                }
            }
            return res;
        }
    }
}
