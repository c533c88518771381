/*
 * Represents a unit's shift report stored in SWD_SUM_SHIFT_REPORTS: scalar counts, shift times and
 * notes, plus related data that is resolved lazily. Plain fields go through setters that call
 * SetChanged before storing. People referenced by id are read as BSISPerson objects on demand and
 * cached while their id still matches. The three child lists and the Katowice sub-report are
 * fetched through the entity's DAO, cast to IShiftReportDAO, on first access. The Is...Set methods
 * report only what is already cached, without loading anything, and InternalClone relies on them
 * to copy just the loaded parts, relinking each cloned child to the new report.
 */
using System;
using System.Collections.Generic;

using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Raport dyżurowy jednostki
    /// </summary>
    public class ShiftReport : Obvetor.ObraTix.Model.Abstract.StandardPersistentEntity
    {
        #region Pola
        /// <summary>
        /// Key of the owning unit; Ou resolves it through the OU dictionary on every read, with no
        /// caching in this class.
        /// </summary>
        private long ouId;
        /// <summary>
        /// Dictionary value id of the shift; Shift resolves it on every read.
        /// </summary>
        private long shiftId;
        private short shiftNo;
        private DateTime shiftStart;
        private DateTime shiftEnd;
        /// <summary>
        /// Headcounts are unsigned, so they range from 0 to uint.MaxValue and a negative count
        /// cannot be stored.
        /// </summary>
        private uint ffPb;
        private uint ffSk;
        private uint pLastShift;
        private uint mzLastShift;
        private uint afLastShift;
        private uint pNew;
        private uint mzNew;
        private uint afNew;
        private uint pFinished;
        private uint mzFinished;
        private uint afFinished;
        private uint p4nextShift;
        private uint mz4nextShift;
        private string notes;
        /// <summary>
        /// Each person reference has an id and a cached BSISPerson read from that id. Passing and
        /// taking over also keep a fallback display name, which is used when no person is cached.
        /// </summary>
        private long? passingBsisId;
        private BSISPerson passingBsis;
        private string passingBsisName;
        private long? supervisorBsisId;
        private BSISPerson supervisorBsis;
        private long? takingOverBsisId;
        private BSISPerson takingOverBsis;
        private string takingOverBsisName;
        /// <summary>
        /// Fallback name for the modifier, returned only when the base entity has no modifier with
        /// a BSIS user set.
        /// </summary>
        private string modifierBsisName;
        /// <summary>
        /// For the child collections and the Katowice sub-report, null means not yet fetched; both
        /// the lazy getters and InternalClone rely on this.
        /// </summary>
        private List<ShiftReportCatSS> catSISList;
        private List<ShiftReportCrew> crewList;
        private List<ShiftReportIncident> incidentList;
        private ShiftReportKatowice reportKatowice;
        #endregion

        #region Właściwości

        public ShiftReportKatowice ReportKatowice
        {
            get
            {
                // Fetched from the DAO only while the field is null, so if the DAO returns null
                // every later read asks again. The setter stores the value without SetChanged, and
                // setting null forces a fresh fetch.
                if (this.reportKatowice == null)
                {
                    // The entity's DAO must implement IShiftReportDAO; otherwise this cast throws
                    // InvalidCastException.
                    this.reportKatowice = ((Obvetor.ObraTix.DAO.Facade.OU.IShiftReportDAO)this.DAO).GetShiftReportKatowice(this);
                }
                return this.reportKatowice;
            }
            set { this.reportKatowice = value; }
        }

        public long OuId
        {
	        get { return this.ouId; }
	        set
            {
                this.SetChanged(this.ouId, value);
                this.ouId = value;
            }
        }

        /// <summary>
        /// OrganizationUnit, któremu przypisany jest obiekt
        /// </summary>
        public OrganizationUnit Ou
        {
            // Looked up again on every read, so it follows any change to OuId at once.
            get { return DataFramework.OUDictionaryFramework.GetOUById(this.ouId); }
        }

        public long ShiftId
        {
	        get { return this.shiftId; }
	        set
            {
                this.SetChanged(this.shiftId, value);
                this.shiftId = value;
            }
        }

        /// <summary>
        /// SimpleDictionaryValue dyżuru
        /// </summary>
        public Obvetor.ObraTix.Model.Abstract.Dictionaries.AbstractSimpleDictionaryValue Shift
        {
            get { return DataFramework.GenericDictionaryFramework.GetValueById(this.shiftId); }
        }

        /// <summary>
        /// Numer dyżuru licząc od początku roku
        /// </summary>
        public short ShiftNumber
        {
	        get { return this.shiftNo; }
	        set
            {
                this.SetChanged(this.shiftNo, value);
                this.shiftNo = value;
            }
        }

        /// <summary>
        /// data i czas rozpoczęcia dyżuru
        /// </summary>
        public DateTime ShiftStart
        {
	        get { return this.shiftStart; }
	        set
            {
                this.SetChanged(this.shiftStart, value);
                this.shiftStart = value;
            }
        }

        /// <summary>
        /// ShiftStartYear, ShiftStartMonth and ShiftStartDay are read-only parts of ShiftStart.
        /// They are computed on each read and have no fields, so they track any change to
        /// ShiftStart immediately.
        /// </summary>
        public int ShiftStartYear
        {
            get { return this.shiftStart.Year; }
        }

        public int ShiftStartMonth
        {
            get { return this.shiftStart.Month; }
        }

        public int ShiftStartDay
        {
            get { return this.shiftStart.Day; }
        }

        /// <summary>
        /// data i czas zdania dyżuru
        /// </summary>
        public DateTime ShiftEnd
        {
	        get { return this.shiftEnd; }
	        set
            {
                this.SetChanged(this.shiftEnd, value);
                this.shiftEnd = value;
            }
        }

        /// <summary>
        /// Liczba fizycznie obecnych podczas zdawania, posiadających przydział na komendzie głównej
        /// </summary>
        public uint FfPb
        {
	        get { return this.ffPb; }
	        set
            {
                this.SetChanged(this.ffPb, value);
                this.ffPb = value;
            }
        }

        /// <summary>
        /// liczba fizycznie obecnych podczas zdawania na służbie pełniącej, posiadających przydział do skoszarowania
        /// </summary>
        public uint FfSk
        {
	        get { return this.ffSk; }
	        set
            {
                this.SetChanged(this.ffSk, value);
                this.ffSk = value;
            }
        }

        /// <summary>
        /// liczba pozostających na komendzie z poprzedniego dyżuru na przedostatnia zmianę (szef PSP)
        /// </summary>
        public uint PLastShift
        {
	        get { return this.pLastShift; }
	        set
            {
                this.SetChanged(this.pLastShift, value);
                this.pLastShift = value;
            }
        }

        /// <summary>
        /// liczba pozostających w garażu z poprzedniego dyżuru na przedostatnia zmianę (szef PSP)
        /// </summary>
        public uint MzLastShift
        {
	        get { return this.mzLastShift; }
	        set
            {
                this.SetChanged(this.mzLastShift, value);
                this.mzLastShift = value;
            }
        }

        /// <summary>
        /// liczba pozostających z poprzedniego dyżuru na przedostatnia zmianę (szef PSP)
        /// </summary>
        public uint AfLastShift
        {
	        get { return this.afLastShift; }
	        set
            {
                this.SetChanged(this.afLastShift, value);
                this.afLastShift = value;
            }
        }

        /// <summary>
        /// liczba strażaków pozostających na komendzie na pierwszą zmianę (szef PSP)
        /// </summary>
        public uint PNew
        {
	        get { return this.pNew; }
	        set
            {
                this.SetChanged(this.pNew, value);
                this.pNew = value;
            }
        }

        /// <summary>
        /// liczba strażaków pozostających w garażu na pierwszą zmianę (szef PSP)
        /// </summary>
        public uint MzNew
        {
	        get { return this.mzNew; }
	        set
            {
                this.SetChanged(this.mzNew, value);
                this.mzNew = value;
            }
        }

        /// <summary>
        /// liczba strażaków pozostających na pierwszą zmianę (szef PSP)
        /// </summary>
        public uint AfNew
        {
	        get { return this.afNew; }
	        set
            {
                this.SetChanged(this.afNew, value);
                this.afNew = value;
            }
        }

        /// <summary>
        /// liczba pozostających na komendzie po ostatniej zmianie dyżuru (szef PSP)
        /// </summary>
        public uint PFinished
        {
	        get { return this.pFinished; }
	        set
            {
                this.SetChanged(this.pFinished, value);
                this.pFinished = value;
            }
        }

        /// <summary>
        /// liczba pozostających w garażu po ostatniej zmianie dyżuru (szef PSP)
        /// </summary>
        public uint MzFinished
        {
	        get { return this.mzFinished; }
	        set
            {
                this.SetChanged(this.mzFinished, value);
                this.mzFinished = value;
            }
        }

        /// <summary>
        /// liczba pozostających po ostatniej zmianie dyżuru (szef PSP)
        /// </summary>
        public uint AfFinished
        {
	        get { return this.afFinished; }
	        set
            {
                this.SetChanged(this.afFinished, value);
                this.afFinished = value;
            }
        }

        /// <summary>
        /// liczba rzeczywistych kandydatów na strażaków pisemnie skierowanych do służby pełniącej na zmianę po zdanym dyżurze (szef zmiany)
        /// </summary>
        public uint P4nextShift
        {
	        get { return this.p4nextShift; }
	        set
            {
                this.SetChanged(this.p4nextShift, value);
                this.p4nextShift = value;
            }
        }

        /// <summary>
        /// liczba stanowisk samochodowych obsadzonych strażakami pisemnie skierowanymi do służby pełniącej po zdanym dyżurze (szef zmiany)
        /// </summary>
        public uint Mz4nextShift
        {
	        get { return this.mz4nextShift; }
	        set
            {
                this.SetChanged(this.mz4nextShift, value);
                this.mz4nextShift = value;
            }
        }

        /// <summary>
        /// uwagi
        /// </summary>
        public string Notes
        {
	        get { return this.notes; }
	        set
            {
                this.SetChanged(this.notes, value);
                this.notes = value;
            }
        }

        /// <summary>
        /// Identyfikator dodatkowego obiektu BSISPerson przechowującego dane do wyświetlenia jako osoba zdająca
        /// </summary>
        public long? PassingBsisId
        {
            get { return this.passingBsisId; }
            set
            {
                this.SetChanged(this.passingBsisId, value);
                this.passingBsisId = value;
            }
        }

        /// <summary>
        /// Opcjonalnie ustawiany dodatkowy obiekt BSISPerson przechowujący dane do wyświetlenia jako osoba zdająca
        /// </summary>
        public BSISPerson PassingBsis
        {
            get
            {
                // With no id, the cache is dropped and null is returned, even if a person was
                // assigned earlier.
                if (!this.passingBsisId.HasValue)
                {
                    this.passingBsis = null;
                }
                else
                {
                    // Re-reads when nothing is cached or the cached person's Id differs, e.g.
                    // after PassingBsisId changes from 12 to 15. When Read returns false the
                    // result is null and the next access tries again.
                    if (this.passingBsis == null ||
                        (this.passingBsis != null && !this.passingBsis.Id.Equals(this.passingBsisId.Value)))
                    {
                        this.passingBsis = new BSISPerson();
                        this.passingBsis.Id = this.passingBsisId.Value;
                        if (!this.passingBsis.Read())
                        {
                            this.passingBsis = null;
                        }
                    }
                }
                return this.passingBsis;
            }
            set
            {
                if (value != null)
                {
                    // value.Id is compared with a nullable id, so when PassingBsisId is null any
                    // non-null person fails the check and throws. Assigning null only clears the
                    // cache, and this setter does not call SetChanged.
                    if (value.Id != this.passingBsisId)
                        throw new ArgumentException("Ustawiany obiekt PassingBsis ma inny Id niż zapisany!", "PassingBsis");
                }
                this.passingBsis = value;
            }
        }

        public string PassingBsisName
        {
            get
            {
                // Checks the cached field, not the PassingBsis getter, so reading the name never
                // triggers a database read. A loaded person's Name wins; otherwise the stored
                // passingBsisName is returned.
                if (this.IsPassingBsisSet())
                    return this.passingBsis.Name;
                else
                    return this.passingBsisName;
            }
            // Writes only the fallback field, without SetChanged. The value stays hidden while a
            // person is cached.
            set { this.passingBsisName = value; }
        }

        /// <summary>
        /// Identyfikator obiektu BSISPerson nadzorującego zdawanie i przejmowanie
        /// </summary>
        public long? SupervisorBsisId
        {
            get { return this.supervisorBsisId; }
            set
            {
                this.SetChanged(this.supervisorBsisId, value);
                this.supervisorBsisId = value;
            }
        }

        /// <summary>
        /// Obiekt BSISPerson nadzorującego zdawanie i przejmowanie
        /// </summary>
        public BSISPerson SupervisorBsis
        {
            get
            {
                // Follows the same rules as PassingBsis: no id clears the cache, a missing or
                // mismatched cache triggers a Read, and a failed Read yields null.
                if (!this.supervisorBsisId.HasValue)
                {
                    this.supervisorBsis = null;
                }
                else
                {
                    if (this.supervisorBsis == null ||
                        (this.supervisorBsis != null && !this.supervisorBsis.Id.Equals(this.supervisorBsisId.Value)))
                    {
                        this.supervisorBsis = new BSISPerson();
                        this.supervisorBsis.Id = this.supervisorBsisId.Value;
                        if (!this.supervisorBsis.Read())
                        {
                            this.supervisorBsis = null;
                        }
                    }
                }
                return this.supervisorBsis;
            }
            set
            {
                if (value != null)
                {
                    // Throws when a non-null person's Id differs from SupervisorBsisId, including
                    // when that id is null.
                    if (value.Id != this.supervisorBsisId)
                        throw new ArgumentException("Ustawiany obiekt SupervisorBsis ma inny Id niż zapisany!", "SupervisorBsis");
                }
                this.supervisorBsis = value;
            }
        }

        /// <summary>
        /// Identyfikator dodatkowego obiektu BSISPerson przechowującego dane do wyświetlenia jako osoba przejmująca
        /// </summary>
        public long? TakingOverBsisId
        {
            get { return this.takingOverBsisId; }
            set
            {
                this.SetChanged(this.takingOverBsisId, value);
                this.takingOverBsisId = value;
            }
        }

        /// <summary>
        /// Opcjonalnie ustawiany dodatkowy obiekt BSISPerson przechowujący dane do wyświetlenia jako osoba przejmująca
        /// </summary>
        public BSISPerson TakingOverBsis
        {
            get
            {
                // Follows the same lookup rules as PassingBsis, keyed by takingOverBsisId.
                if (!this.takingOverBsisId.HasValue)
                {
                    this.takingOverBsis = null;
                }
                else
                {
                    if (this.takingOverBsis == null ||
                        (this.takingOverBsis != null && !this.takingOverBsis.Id.Equals(this.takingOverBsisId.Value)))
                    {
                        this.takingOverBsis = new BSISPerson();
                        this.takingOverBsis.Id = this.takingOverBsisId.Value;
                        if (!this.takingOverBsis.Read())
                        {
                            this.takingOverBsis = null;
                        }
                    }
                }
                return this.takingOverBsis;
            }
            set
            {
                if (value != null)
                {
                    // A non-null value must match TakingOverBsisId, and a null id rejects any
                    // person. The assignment itself is not passed to SetChanged.
                    if (value.Id != this.takingOverBsisId)
                        throw new ArgumentException("Ustawiany obiekt TakingOverBsis ma inny Id niż zapisany!", "TakingOverBsis");
                }
                this.takingOverBsis = value;
            }
        }

        public string TakingOverBsisName
        {
            get
            {
                // Uses the cached field only, so a person never read yet leaves the stored
                // takingOverBsisName in effect.
                if (this.IsTakingOverBsisSet())
                    return this.takingOverBsis.Name;
                else
                    return this.takingOverBsisName;
            }
            set { this.takingOverBsisName = value; }
        }

        public string ModifierBsisName
        {
            get
            {
                // Prefers the name of the BSIS user attached to the base entity's Modifier,
                // checked through the Is...Set methods. Otherwise it returns the stored
                // modifierBsisName, which only this setter changes.
                if (this.IsModifierSet() && this.Modifier.IsBsisUserSet())
                    return this.Modifier.BSISUser.Name;
                else
                    return this.modifierBsisName;
            }
            set { this.modifierBsisName = value; }
        }

        public List<ShiftReportCatSS> CatSISList
        {
            get
            {
                // Fetched through IShiftReportDAO once and then cached. An empty list stays
                // cached, while a null result causes a fresh fetch on each access; assigning null
                // forces a reload.
                if (this.catSISList == null)
                {
                    this.catSISList = ((Obvetor.ObraTix.DAO.Facade.OU.IShiftReportDAO)this.DAO).GetCatSISList(this);
                }
                return this.catSISList;
            }
            set { this.catSISList = value; }
        }

        public List<ShiftReportCrew> CrewList
        {
            get
            {
                // Same caching as CatSISList, using the DAO's crew query.
                if (this.crewList == null)
                {
                    this.crewList = ((Obvetor.ObraTix.DAO.Facade.OU.IShiftReportDAO)this.DAO).GetCrewList(this);
                }
                return this.crewList;
            }
            set { this.crewList = value; }
        }

        public List<ShiftReportIncident> IncidentList
        {
            get
            {
                // Same caching as CatSISList, using the DAO's incident query.
                if (this.incidentList == null)
                {
                    this.incidentList = ((Obvetor.ObraTix.DAO.Facade.OU.IShiftReportDAO)this.DAO).GetIncidentList(this);
                }
                return this.incidentList;
            }
            set { this.incidentList = value; }
        }

        #endregion

        #region Metody

        /// <summary>
        /// These checks report only cached objects and never load. A false result does not mean
        /// that the database holds no data.
        /// </summary>
        public bool IsReportKatowiceSet()
        {
            return this.reportKatowice != null;
        }

        public bool IsPassingBsisSet()
        {
	        return this.passingBsis != null;
        }

        public bool IsSupervisorBsisSet()
        {
	        return this.supervisorBsis != null;
        }

        public bool IsTakingOverBsisSet()
        {
	        return this.takingOverBsis != null;
        }

        public bool IsCatSISListSet()
        {
            return this.catSISList != null;
        }

        public bool IsCrewListSet()
        {
            return this.crewList != null;
        }

        public bool IsIncidentListSet()
        {
            return this.incidentList != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_SUM_SHIFT_REPORTS";
        }

        protected override object InternalClone(bool readOnly)
        {
            ShiftReport obj = new ShiftReport();
            // CloneEntity copies the base entity state first; after that, the scalar fields are
            // copied one by one.
            this.CloneEntity(obj, readOnly);
            obj.ouId = this.ouId;
            obj.shiftId = this.shiftId;
            obj.shiftNo = this.shiftNo;
            obj.shiftStart = this.shiftStart;
            obj.shiftEnd = this.shiftEnd;
            obj.ffPb = this.ffPb;
            obj.ffSk = this.ffSk;
            obj.pLastShift = this.pLastShift;
            obj.mzLastShift = this.mzLastShift;
            obj.afLastShift = this.afLastShift;
            obj.pNew = this.pNew;
            obj.mzNew = this.mzNew;
            obj.afNew = this.afNew;
            obj.pFinished = this.pFinished;
            obj.mzFinished = this.mzFinished;
            obj.afFinished = this.afFinished;
            obj.p4nextShift = this.p4nextShift;
            obj.mz4nextShift = this.mz4nextShift;
            obj.notes = this.notes;
            obj.passingBsisId = this.passingBsisId;
            obj.passingBsisName = this.passingBsisName;
            // A cached person is cloned with the same read-only flag as the report. If no person
            // is cached, only the id is copied and the clone reads the person on demand.
            if (this.IsPassingBsisSet())
            {
                if (readOnly)
                    obj.passingBsis = (BSISPerson)this.passingBsis.CloneReadOnly();
                else
                    obj.passingBsis = (BSISPerson)this.passingBsis.Clone();
            }
            obj.supervisorBsisId = this.supervisorBsisId;
            if (this.IsSupervisorBsisSet())
            {
                if (readOnly)
                    obj.supervisorBsis = (BSISPerson)this.supervisorBsis.CloneReadOnly();
                else
                    obj.supervisorBsis = (BSISPerson)this.supervisorBsis.Clone();
            }
            // The fallback modifier name is copied as stored; the clone's ModifierBsisName still
            // prefers its own Modifier when one is set.
            obj.modifierBsisName = this.modifierBsisName;
            obj.takingOverBsisId = this.takingOverBsisId;
            obj.takingOverBsisName = this.takingOverBsisName;
            if (this.IsTakingOverBsisSet())
            {
                if (readOnly)
                    obj.takingOverBsis = (BSISPerson)this.takingOverBsis.CloneReadOnly();
                else
                    obj.takingOverBsis = (BSISPerson)this.takingOverBsis.Clone();
            }
            // Lists are copied only when loaded; otherwise the clone's list stays null and is
            // fetched on its first access.
            if (this.IsCatSISListSet())
            {
                obj.catSISList = new List<ShiftReportCatSS>();
                foreach (ShiftReportCatSS item in this.catSISList)
                {
                    // Each child's back-reference is cleared while it is cloned, so the copy is
                    // made with no link to this report. The copy is then pointed at obj and the
                    // original relinked to this. If Clone throws, the original item is left with
                    // Report null.
                    item.Report = null;
                    if (readOnly)
                    {
                        ShiftReportCatSS o = (ShiftReportCatSS)item.CloneReadOnly();
                        o.Report = obj;
                        obj.catSISList.Add(o);
                    }
                    else
                    {
                        ShiftReportCatSS o = (ShiftReportCatSS)item.Clone();
                        o.Report = obj;
                        obj.catSISList.Add(o);
                    }
                    // Restores the original's link after cloning, so the source report's children
                    // are unchanged once the loop ends.
                    item.Report = this;
                }
            }
            if (this.IsCrewListSet())
            {
                obj.crewList = new List<ShiftReportCrew>();
                foreach (ShiftReportCrew item in this.crewList)
                {
                    // Crew items use the same detach, clone and relink steps as the CatSS items.
                    item.Report = null;
                    if (readOnly)
                    {
                        ShiftReportCrew o = (ShiftReportCrew)item.CloneReadOnly();
                        o.Report = obj;
                        obj.crewList.Add(o);
                    }
                    else
                    {
                        ShiftReportCrew o = (ShiftReportCrew)item.Clone();
                        o.Report = obj;
                        obj.crewList.Add(o);
                    }
                    item.Report = this;
                }
            }
            if (this.IsIncidentListSet())
            {
                obj.incidentList = new List<ShiftReportIncident>();
                foreach (ShiftReportIncident item in this.incidentList)
                {
                    // Incident items use the same detach, clone and relink steps.
                    item.Report = null;
                    if (readOnly)
                    {
                        ShiftReportIncident o = (ShiftReportIncident)item.CloneReadOnly();
                        o.Report = obj;
                        obj.incidentList.Add(o);
                    }
                    else
                    {
                        ShiftReportIncident o = (ShiftReportIncident)item.Clone();
                        o.Report = obj;
                        obj.incidentList.Add(o);
                    }
                    item.Report = this;
                }
            }
            if (this.IsReportKatowiceSet())
            {
                // The single Katowice sub-report uses the same detach, clone and relink steps as
                // the list items.
                this.reportKatowice.Report = null;
                if (readOnly)
                {
                    obj.reportKatowice = (ShiftReportKatowice)this.reportKatowice.CloneReadOnly();
                    obj.reportKatowice.Report = obj;
                }
                else
                {
                    obj.reportKatowice = (ShiftReportKatowice)this.reportKatowice.Clone();
                    obj.reportKatowice.Report = obj;
                }
                this.reportKatowice.Report = this;
            }
            return obj;
        }

        #endregion
    }
}
