using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Facade.OU;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Dzienny raport zastępu do zestawień miejskich w Katowicach
    /// </summary>
    public class ShiftReportKatowice :  StandardPersistentEntity         
    {
        #region Private members

        private int meldShiftFireSmall;
        private int meldYearFireSmall;
        private int meldPrevYearFireSmall;
        private int meldShiftFireMedium;
        private int meldYearFireMedium;
        private int meldPrevYearFireMedium;
        private int meldShiftFireBig;
        private int meldYearFireBig;
        private int meldPrevYearFireBig;
        private int meldShiftFireVeryBig;
        private int meldYearFireVeryBig;
        private int meldPrevYearFireVeryBig;

        private double meldShiftFireSmallLost;
        private double meldShiftFireMediumLost;
        private double meldShiftFireBigLost;
        private double meldShiftFireVeryBigLost;

        // meldunki o miejscowych zagrozeniach - nowe
        private int meldShiftMzSmall;
        private int meldYearMzSmall;
        private int meldPrevYearMzSmall;

        private int meldShiftMzLocal;
        private int meldYearMzLocal;
        private int meldPrevYearMzLocal;

        private int meldShiftMzMedium;
        private int meldYearMzMedium;
        private int meldPrevYearMzMedium;

        private int meldShiftMzBig;
        private int meldYearMzBig;
        private int meldPrevYearMzBig;

        private int meldShiftMzVeryBig;
        private int meldYearMzVeryBig;
        private int meldPrevYearMzVeryBig;

        private double meldShiftMzSmallLost;
        private double meldShiftMzLocalLost;        
        private double meldShiftMzMediumLost;
        private double meldShiftMzBigLost;
        private double meldShiftMzVeryBigLost;

        // meldunki o alarmach fałszywych - nowe
        private int meldShiftAfMalicious;
        private int meldYearAfMalicious;
        private int meldPrevYearAfMalicious;

        private int meldShiftAfGoodFaith;
        private int meldYearAfGoodFaith;
        private int meldPrevYearAfGoodFaith;

        private int meldShiftAfInstalation;
        private int meldYearAfInstalation;
        private int meldPrevYearAfInstalation;

        // obsada sił i środków - nowe
        private int crewSumMinState;
        private int crewSumStateJrgPjrg;
        private int crewSumState;
        private int crewSumStateWLSP;
       
        // ranni i zabici na pożarach - nowe
        private int deadRescuersYear;
        private int deadOthersYear;
        private int deadRescuersPrevYear;
        private int deadOthersPrevYear;

        private int woundedRescuersYear;
        private int woundedOthersYear;
        private int woundedRescuersPrevYear;
        private int woundedOthersPrevYear;

        // zabezpieczenie zużytych substancji chemicznych i dodatków spienjących mobilnego generatora piany
        private double chemicalMobileQuantity;

        // straty w roku obecnym i poprzednim
        private double meldYearFireSmallLost;
        private double meldPrevYearFireSmallLost;
        private double meldYearFireMediumLost;
        private double meldPrevYearFireMediumLost;
        private double meldYearFireBigLost;
        private double meldPrevYearFireBigLost;
        private double meldYearFireVeryBigLost;
        private double meldPrevYearFireVeryBigLost;

        private double meldYearMzSmallLost;
        private double meldPrevYearMzSmallLost;
        private double meldYearMzLocalLost;
        private double meldPrevYearMzLocalLost;
        private double meldYearMzMediumLost;
        private double meldPrevYearMzMediumLost;
        private double meldYearMzBigLost;
        private double meldPrevYearMzBigLost;
        private double meldYearMzVeryBigLost;
        private double meldPrevYearMzVeryBigLost;
        
        /// <summary>
        /// Lista używanych śr. chemicznych w Katowicach (tylko interwencje w rejonie katowic)
        /// </summary>
        private List<ShiftReportChemKatowice> kwChemicalList;
        #endregion

        #region Public members

        private ShiftReport report;

        private long reportId;

        /// <summary>
        /// Raport zastepu jedostki
        /// </summary>
        public ShiftReport Report
        {
            get
            {
                // The cached report is reused only while its Id still matches reportId. After
                // ReportId changes, the next read loads the matching report again.
                if (report == null || (report != null && !report.Id.Equals(reportId)))
                {
                    // Loads by id through the report's own Read. A failed read leaves the property
                    // null, so callers must handle null whenever the id points to no stored
                    // report.
                    report = new ShiftReport();
                    report.Id = reportId;
                    if (!report.Read())
                    {
                        // Because the cache is cleared here, every later access tries the read
                        // again instead of keeping a failed result.
                        report = null; //blad wyszukiwania
                    }
                }
                return report;
            }
            set
            {
                // Only a report whose Id equals the stored reportId can be assigned, which keeps
                // the object reference and the foreign key in agreement. Assigning null clears the
                // cache, so the next get reloads it.
                if (value != null && (value.Id != reportId))
                {
                    // Set ReportId before assigning Report. The other order throws because the ids
                    // differ.
                    throw new ArgumentException("Ustawiany obiekt Report ma inny Id niż zapisany!", "Report");
                }
                else report = value;
            }
        }

        /// <summary>
        /// Id raportu zasteu
        /// </summary>
        public long ReportId
        {
            get
            {
                return reportId;
            }
            set
            {
                // SetChanged gets the old and the new value, presumably to mark the entity dirty,
                // so the field must be assigned only after this call.
                SetChanged(reportId, value);
                reportId = value;
            }

        }
        #region Raporty - size

        #region Raport - size - CBS - ludzie
        /// <summary>
        /// Poszkodowanych łącznie w roku poprzednim
        /// </summary>
        public int WoundedAllPrevYear
        {
            // Derived from the two stored counts and has no setter, so it is never persisted on
            // its own.
            get { return woundedOthersPrevYear + woundedRescuersPrevYear; }
        }

        /// <summary>
        /// Poszkodowanie z ludności poprzedniego roku
        /// </summary>
        public int WoundedOthersPrevYear
        {
            get
            {
                return woundedOthersPrevYear;
            }
            set
            {
                SetChanged(woundedOthersPrevYear, value);
                woundedOthersPrevYear = value;
            }
        }

        /// <summary>
        /// Liczba poszkodowanych strażaków poprzedniego roku
        /// </summary>
        public int WoundedRescuersPrevYear
        {
            get
            {
                return woundedRescuersPrevYear;
            }
            set
            {
                SetChanged(woundedRescuersPrevYear, value);
                woundedRescuersPrevYear = value;
            }
        }

        /// <summary>
        /// Poszkodowanych łącznie w obecnym roku
        /// </summary>
        public int WoundedAllYear
        {
            get { return woundedOthersYear + woundedRescuersYear; }
        }
        /// <summary>
        /// Poszkodowanie z ludności w tym roku
        /// </summary>
        public int WoundedOthersYear
        {
            get
            {
                return woundedOthersYear;
            }
            set
            {
                SetChanged(woundedOthersYear, value);
                woundedOthersYear = value;
            }
        }

        /// <summary>
        /// Liczba poszkodowanych strażaków w tym roku
        /// </summary>
        public int WoundedRescuersYear
        {
            get
            {
                return woundedRescuersYear;
            }
            set
            {
                SetChanged(woundedRescuersYear, value);
                woundedRescuersYear = value;
            }
        }

        /// <summary>
        /// Zmarłych łącznie w poprzednim roku
        /// </summary>
        public int DeadAllPrevYear
        {
            // Derived value. To change it, set the civilian and rescuer counts instead.
            get { return deadOthersPrevYear + deadRescuersPrevYear; }
        }
        /// <summary>
        /// Zmarli z ludności w poprzednim roku
        /// </summary>
        public int DeadOthersPrevYear
        {
            get
            {
                return deadOthersPrevYear;
            }
            set
            {
                SetChanged(deadOthersPrevYear, value);
                deadOthersPrevYear = value;
            }
        }

        /// <summary>
        /// Zmarli wśród strażaków w poprzednim roku
        /// </summary>
        public int DeadRescuersPrevYear
        {
            get
            {
                return deadRescuersPrevYear;
            }
            set
            {
                SetChanged(deadRescuersPrevYear, value);
                deadRescuersPrevYear = value;
            }
        }

        /// <summary>
        /// Zmarłych łącznie w obecnym roku
        /// </summary>
        public int DeadAllYear
        {
            get { return deadRescuersYear + deadOthersYear; }
        }
        /// <summary>
        /// Zmarli z ludności w obecnym roku
        /// </summary>
        public int DeadOthersYear
        {
            get
            {
                return deadOthersYear;
            }
            set
            {
                SetChanged(deadOthersYear, value);
                deadOthersYear = value;
            }
        }

        /// <summary>
        /// Zmarli wśród strażaków w obecnym roku
        /// </summary>
        public int DeadRescuersYear
        {
            get
            {
                return deadRescuersYear;
            }
            set
            {
                SetChanged(deadRescuersYear, value);
                deadRescuersYear = value;
            }
        }
        #endregion

        #region 1. RAPORT - STRATY

        /// <summary>
        /// Straty finansowe w roku poprzednim - miejscowe zagrożenia bardzo duże
        /// </summary>
        public double MeldPrevYearMzVeryBigLost
        {
            get
            {
                return this.meldPrevYearMzVeryBigLost;
            }
            set
            {
                SetChanged(meldPrevYearMzVeryBigLost, value);
                this.meldPrevYearMzVeryBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - miejscowe zagrożenia bardzo duże
        /// </summary>
        public double MeldYearMzVeryBigLost
        {
            get
            {
                return this.meldYearMzVeryBigLost;
            }
            set
            {
                SetChanged(meldYearMzVeryBigLost, value);
                this.meldYearMzVeryBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - miejscowe zagrożenia duże
        /// </summary>
        public double MeldPrevYearMzBigLost
        {
            get
            {
                return this.meldPrevYearMzBigLost;
            }
            set
            {
                SetChanged(this.meldPrevYearMzBigLost, value);
                this.meldPrevYearMzBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - miejscowe zagrożenia duże
        /// </summary>
        public double MeldYearMzBigLost
        {
            get
            {
                return this.meldYearMzBigLost;
            }
            set
            {
                SetChanged(this.meldYearMzBigLost, value);
                this.meldYearMzBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - miejscowe zagrożenia średnie
        /// </summary>
        public double MeldPrevYearMzMediumLost
        {
            get
            {
                return this.meldPrevYearMzMediumLost;
            }
            set
            {
                SetChanged(meldPrevYearMzMediumLost, value);
                this.meldPrevYearMzMediumLost = value;
            }

        }

        /// <summary>
        /// Straty finansowe w roku obecnym - miejscowe zagrożenia średnie
        /// </summary>
        public double MeldYearMzMediumLost
        {
            get
            {
                return this.meldYearMzMediumLost;
            }
            set
            {
                SetChanged(meldYearMzMediumLost, value);
                this.meldYearMzMediumLost = value;
            }

        }
        /// <summary>
        /// Straty finansowe w roku poprzednim - miejscowe zagrożenia miejscowe
        /// </summary>
        public double MeldPrevYearMzLocalLost
        {
            get
            {
                return this.meldPrevYearMzLocalLost;
            }
            set
            {
                SetChanged(meldPrevYearMzLocalLost, value);
                this.meldPrevYearMzLocalLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - miejscowe zagrożenia miejscowe
        /// </summary>
        public double MeldYearMzLocalLost
        {
            get
            {
                return this.meldYearMzLocalLost;
            }
            set
            {
                SetChanged(meldYearMzLocalLost, value);
                this.meldYearMzLocalLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - miejscowe zagrożenia małe
        /// </summary>
        public double MeldPrevYearMzSmallLost
        {
            get
            {
                return this.meldPrevYearMzSmallLost;
            }
            set
            {
                SetChanged(meldPrevYearMzSmallLost, value);
                this.meldPrevYearMzSmallLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - miejscowe zagrożenia małe
        /// </summary>
        public double MeldYearMzSmallLost
        {
            get
            {
                return this.meldYearMzSmallLost;
            }
            set
            {
                SetChanged(meldYearMzSmallLost, value);
                this.meldYearMzSmallLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - pożary bardzo duże
        /// </summary>
        public double MeldPrevYearFireVeryBigLost
        {
            get
            {
                return this.meldPrevYearFireVeryBigLost;
            }
            set
            {
                SetChanged(meldPrevYearFireVeryBigLost, value);
                this.meldPrevYearFireVeryBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - pożary bardzo duże
        /// </summary>
        public double MeldYearFireVeryBigLost
        {
            get
            {
                return this.meldYearFireVeryBigLost;
            }
            set
            {
                SetChanged(meldYearFireVeryBigLost, value);
                this.meldYearFireVeryBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - pożary duże
        /// </summary>
        public double MeldPrevYearFireBigLost
        {
            get
            {
                return meldPrevYearFireBigLost;
            }
            set
            {
                // The old value is read through the property getter here rather than the field;
                // both return the same value.
                SetChanged(MeldPrevYearFireBigLost, value);
                meldPrevYearFireBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - pożary duże
        /// </summary>
        public double MeldYearFireBigLost
        {
            get
            {
                return meldYearFireBigLost;
            }
            set

            {
                SetChanged(meldYearFireBigLost, value);
                this.meldYearFireBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - pożary średnie
        /// </summary>
        public double MeldPrevYearFireMediumLost
        {
            get
            {
                return meldPrevYearFireMediumLost;
            }
            set
            {
                SetChanged(meldPrevYearFireMediumLost, value);
                meldPrevYearFireMediumLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - pożary średnie
        /// </summary>
        public double MeldYearFireMediumLost
        {
            get
            {
                return this.meldYearFireMediumLost;
            }
            set
            {
                SetChanged(meldYearFireMediumLost, value);
                this.meldYearFireMediumLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe w roku poprzednim - pożary małe
        /// </summary>
        public double MeldPrevYearFireSmallLost
        {
            get
            {
                return meldPrevYearFireSmallLost;
            }
            set
            {
                SetChanged(meldPrevYearFireSmallLost, value);
                meldPrevYearFireSmallLost = value;

            }
        }

        /// <summary>
        /// Straty finansowe w roku obecnym - pożary małe
        /// </summary>
        public double MeldYearFireSmallLost
        {
            get
            {
                return meldYearFireSmallLost;
            }
            set
            {
                SetChanged(meldYearFireSmallLost, value);
                meldYearFireSmallLost = value;

            }
        }
        #endregion

        #region 2. RAPORT 1 - SŁUŻBA CHEMICZNA - MOBKILNE STACJE ODKAŻANIA

        /// <summary>
        ///  Zabezpieczenie zużytych substancji chemicznych i dodatków spieniających mobilnego generatora piany w raporcie, kolumna 6
        /// </summary>
        public double ChemicalMobileQuantity
        {
            get { return chemicalMobileQuantity; }
            set 
            {
                SetChanged(chemicalMobileQuantity, value);
                chemicalMobileQuantity = value;
            }
        }

        /// <summary>
        /// Lista środków chemicznych raportu, wczytywana przy pierwszym odwołaniu
        /// </summary>
        public List<ShiftReportChemKatowice> KwChemicalList
        {
            get
            {
                if (kwChemicalList == null)
                {
                    // Loaded lazily through the DAO when first read, then cached. A null result
                    // from the DAO would cause a new load on every access.
                    kwChemicalList = ((IShiftReportKatowiceDAO)this.DAO).GetChemicalList(this);
                }
                return kwChemicalList;
            }
            // Assigning null makes the next get load the list from the DAO again. This setter does
            // not call SetChanged, so replacing the list does not mark the entity changed.
            set { kwChemicalList = value; }
        }

        /// <summary>
        /// Zwraca true, jeśli <see cref="KwChemicalList"/> bylo wczytane.
        /// </summary>
        public bool IsKwChemicalListSet()
        {
            // Checks the field directly so the caller can find out whether the list was loaded
            // without starting a load through the getter.
            return kwChemicalList != null;
        }
        #endregion

        #region 3. RAPORT 2 - OBSADA SIŁ I ŚRODKÓW
        /// <summary>
        /// Obsada sił i środków dla powiatu miejskiego
        /// </summary>
        public int CrewSumState
        {
            get
            {
                return crewSumState;
            }
            set
            {
                SetChanged(crewSumState, value);
                crewSumState = value;
            }
        }

        /// <summary>
        /// Obsada sił i środków dla JRG/PJRG
        /// </summary>
        public int CrewSumStateJrgPjrg
        {
            get
            {
                return crewSumStateJrgPjrg;
            }
            set
            {
                SetChanged(crewSumStateJrgPjrg, value);
                crewSumStateJrgPjrg = value;
            }
        }

        /// <summary>
        /// Obsada sił i środków dla WLSP
        /// </summary>
        public int CrewSumStateWLSP
        {
            get
            {
                return crewSumStateWLSP;
            }
            set
            {
                // Like the other setters, this one calls SetChanged, so changing only
                // this value is recorded as a change.
                SetChanged(crewSumStateWLSP, value);
                crewSumStateWLSP = value;
            }
        }

        /// <summary>
        /// Obsada minimalna w systemie
        /// </summary>
        public int CrewSumMinState
        {
            get
            {
                return crewSumMinState;
            }
            set
            {
                SetChanged(crewSumMinState, value);
                crewSumMinState = value;
            }
        }

        /// <summary>
        /// Suma obsady zastępu w całości (w tym obsada WLSP)
        /// </summary>
        public int CrewSumAll
        {
            // Includes the WLSP crew. Example: 20 + 15 + 5 = 40.
            get { return crewSumState + crewSumStateJrgPjrg + crewSumStateWLSP; }
        }

        /// <summary>
        /// Różnica od minimalnej obsady zastępu
        /// </summary>
        public int CrewDiffAllFromMin
        {
            // The result is negative when the staffing is below the minimum. Example: 40 total
            // with a minimum of 42 gives -2.
            get { return CrewSumAll - crewSumMinState; }
        }
        #endregion

        #region 4. RAPORT 3 - ALARMY FAŁSZYWE

        /// <summary>
        /// Alarmy fałszywe z instalacji na terenie powiatu miejskiego w miesiącu
        /// </summary>
        public int MeldShiftAfInstalation
        {
            // w raporcie 2014 jest MIEŚIĄC którego nie obsługuiemy, traktujemy to jako pole z danymi z faktycznego raportu miesiącznego - wychodzi na jedno
            get
            {
                return this.meldShiftAfInstalation;
            }
            set
            {
                SetChanged(meldShiftAfInstalation, value);
                this.meldShiftAfInstalation = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe z instalacji na terenie powiatu miejskiego w roku
        /// </summary>
        public int MeldYearAfInstalation
        {
            get
            {
                return this.meldYearAfInstalation;
            }
            set
            {
                SetChanged(meldYearAfInstalation, value);
                this.meldYearAfInstalation = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe z instalacji na terenie powiatu miejskiego w roku poprzednim
        /// </summary>
        public int MeldPrevYearAfInstalation
        {
            get
            {
                return this.meldPrevYearAfInstalation;
            }
            set
            {
                SetChanged(meldPrevYearAfInstalation, value);
                this.meldPrevYearAfInstalation = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe w dobrej wierze na terenie powiatu miejskiego w miesiącu
        /// </summary>
        public int MeldShiftAfGoodFaith
        {
            // w raporcie 2014 jest MIEŚIĄC którego nie obsługuiemy, traktujemy to jako pole z danymi z faktycznego raportu miesiącznego - wychodzi na jedno
            get
            {
                return this.meldShiftAfGoodFaith;
            }
            set
            {
                SetChanged(meldShiftAfGoodFaith, value);
                this.meldShiftAfGoodFaith = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe w dobrej wierze na terenie powiatu miejskiego w roku
        /// </summary>
        public int MeldYearAfGoodFaith
        {
            get
            {
                return this.meldYearAfGoodFaith;
            }
            set
            {
                SetChanged(meldYearAfGoodFaith, value);
                this.meldYearAfGoodFaith = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe w dobrej wierze na terenie powiatu miejskiego w roku poprzednim
        /// </summary>
        public int MeldPrevYearAfGoodFaith
        {
            get
            {
                return this.meldPrevYearAfGoodFaith;
            }
            set
            {
                SetChanged(meldPrevYearAfGoodFaith, value);
                this.meldPrevYearAfGoodFaith = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe złośliwe na terenie powiatu miejskiego w miesiącu
        /// </summary>
        public int MeldShiftAfMalicious
        {
            // w raporcie 2014 jest MIEŚIĄC którego nie obsługuiemy, traktujemy to jako pole z danymi z faktycznego raportu miesiącznego - wychodzi na jedno
            get
            {
                return this.meldShiftAfMalicious;
            }
            set
            {
                SetChanged(meldShiftAfMalicious, value);
                this.meldShiftAfMalicious = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe złośliwe na terenie powiatu miejskiego w roku
        /// </summary>
        public int MeldYearAfMalicious
        {
            get
            {
                return this.meldYearAfMalicious;
            }
            set
            {
                SetChanged(meldYearAfMalicious, value);
                this.meldYearAfMalicious = value;
            }
        }

        /// <summary>
        /// Alarmy fałszywe złośliwe na terenie powiatu miejskiego w roku poprzednim
        /// </summary>
        public int MeldPrevYearAfMalicious
        {
            get
            {
                return this.meldPrevYearAfMalicious;
            }
            set
            {
                SetChanged(meldPrevYearAfMalicious, value);
                this.meldPrevYearAfMalicious = value;
            }
        }
        #endregion

        #region 6. RAPORT MZ

        #region poprzedni rok
        /// <summary>
        /// Ogółem miejscowe zagrożenia - bardzo duże, poprzedni rok
        /// </summary>
        public int MeldPrevYearMzVeryBig
        {
            get
            {
                return meldPrevYearMzVeryBig;
            }
            set
            {
                SetChanged(meldPrevYearMzVeryBig, value);
                meldPrevYearMzVeryBig = value;
            }
        }
        /// <summary>
        /// Ogółem miejscowe zagrożenia - duże, poprzedni rok
        /// </summary>
        public int MeldPrevYearMzBig
        {
            get
            {
                return meldPrevYearMzBig;
            }
            set
            {
                SetChanged(meldPrevYearMzBig, value);
                meldPrevYearMzBig = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - średnie, poprzedni rok
        /// </summary>
        public int MeldPrevYearMzMedium
        {
            get
            {
                return meldPrevYearMzMedium;
            }
            set
            {
                SetChanged(meldPrevYearMzMedium, value);
                meldPrevYearMzMedium = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - miejscowe, poprzedni rok
        /// </summary>
        public int MeldPrevYearMzLocal
        {

            get
            {
                return meldPrevYearMzLocal;
            }
            set
            {
                SetChanged(meldPrevYearMzLocal, value);
                meldPrevYearMzLocal = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - małe, poprzedni rok
        /// </summary>
        public int MeldPrevYearMzSmall
        {

            get
            {
                return meldPrevYearMzSmall;
            }
            set
            {
                SetChanged(meldPrevYearMzSmall, value);
                meldPrevYearMzSmall = value;
            }
        }
        #endregion

        #region obecny rok
        /// <summary>
        /// Ogółem miejscowe zagrożenia - bardzo duże, obecny rok
        /// </summary>
        public int MeldYearMzVeryBig
        {
            get
            {
                return meldYearMzVeryBig;
            }
            set
            {
                SetChanged(meldYearMzVeryBig, value);
                meldYearMzVeryBig = value;
            }
        }
        /// <summary>
        /// Ogółem miejscowe zagrożenia - duże, obecny rok
        /// </summary>
        public int MeldYearMzBig
        {
            get
            {
                return meldYearMzBig;
            }
            set
            {
                SetChanged(meldYearMzBig, value);
                meldYearMzBig = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - średnie, obecny rok
        /// </summary>
        public int MeldYearMzMedium
        {
            get
            {
                return meldYearMzMedium;
            }
            set
            {
                SetChanged(meldYearMzMedium, value);
                meldYearMzMedium = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - miejscowe, obecny rok
        /// </summary>
        public int MeldYearMzLocal
        {


            get
            {
                return meldYearMzLocal;
            }
            set
            {
                SetChanged(meldYearMzLocal, value);
                meldYearMzLocal = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - małe, obecny rok
        /// </summary>
        public int MeldYearMzSmall
        {

            get
            {
                return meldYearMzSmall;
            }
            set
            {
                SetChanged(meldYearMzSmall, value);
                meldYearMzSmall = value;
            }
        }

        #endregion

        #region Raport 0-1-1-MZ obecna zmiana
        /// <summary>
        /// Straty finansowe tą zmianę - miejscowe zagrożenia bardzo duże
        /// </summary>
        public double MeldShiftMzVeryBigLost
        {
            get
            {
                return meldShiftMzVeryBigLost;
            }
            set
            {
                SetChanged(meldShiftMzVeryBigLost, value);
                meldShiftMzVeryBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe tą zmianę - miejscowe zagrożenia duże
        /// </summary>
        public double MeldShiftMzBigLost
        {
            get
            {
                return meldShiftMzBigLost;
            }
            set
            {
                SetChanged(meldShiftMzBigLost, value);
                meldShiftMzBigLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe tą zmianę - miejscowe zagrożenia średnie
        /// </summary>
        public double MeldShiftMzMediumLost
        {
            get
            {
                return meldShiftMzMediumLost;
            }
            set
            {
                SetChanged(meldShiftMzMediumLost, value);
                meldShiftMzMediumLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe tą zmianę - miejscowe zagrożenia miejscowe
        /// </summary>
        public double MeldShiftMzLocalLost
        {
            get
            {
                return meldShiftMzLocalLost;
            }
            set
            {
                SetChanged(meldShiftMzLocalLost, value);
                meldShiftMzLocalLost = value;
            }
        }

        /// <summary>
        /// Straty finansowe tą zmianę - miejscowe zagrożenia małe
        /// </summary>
        public double MeldShiftMzSmallLost
        {
            get
            {
                return meldShiftMzSmallLost;
            }
            set
            {
                SetChanged(meldShiftMzSmallLost, value);
                meldShiftMzSmallLost = value;
            }
        }

        /// <summary>
        /// Ogółem miejscowe zagrożenia - bardzo duże, bieżąca zmiana
        /// </summary>
        public int MeldShiftMzVeryBig
        {


            get
            {
                return meldShiftMzVeryBig;
            }
            set
            {
                SetChanged(meldShiftMzVeryBig, value);
                meldShiftMzVeryBig = value;
            }
        }
        /// <summary>
        /// Ogółem miejscowe zagrożenia - duże, bieżąca zmiana
        /// </summary>
        public int MeldShiftMzBig
        {
            get
            {
                return meldShiftMzBig;
            }
            set
            {
                SetChanged(meldShiftMzBig, value);
                meldShiftMzBig = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - średnie, bieżąca zmiana
        /// </summary>
        public int MeldShiftMzMedium
        {
            get
            {
                return meldShiftMzMedium;
            }
            set
            {
                SetChanged(meldShiftMzMedium, value);
                meldShiftMzMedium = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - miejscowe, bieżąca zmiana
        /// </summary>
        public int MeldShiftMzLocal
        {


            get
            {
                return meldShiftMzLocal;
            }
            set
            {
                SetChanged(meldShiftMzLocal, value);
                meldShiftMzLocal = value;
            }
        }

        /// <summary>
        /// Ogółem pozostałe miejscowe zagrożenia - małe, bieżąca zmiana
        /// </summary>
        public int MeldShiftMzSmall
        {

            get
            {
                return meldShiftMzSmall;
            }
            set
            {
                SetChanged(meldShiftMzSmall, value);
                meldShiftMzSmall = value;
            }
        }

        #endregion
        #endregion

        #region 7. RAPORT POŻARY
        #region poprzedni rok
        /// <summary>
        /// Ogółem pożary poprzedniego rokku ze szczegółami - pozary małe
        /// </summary>
        public int MeldPrevYearFireSmall
        {


            get
            {
                return meldPrevYearFireSmall;
            }
            set
            {
                SetChanged(meldPrevYearFireSmall, value);
                meldPrevYearFireSmall = value;
            }
        }

        /// <summary>
        /// Ogółem pożary poprzedniego rokku ze szczegółami - pozary średnie
        /// </summary>
        public int MeldPrevYearFireMedium
        {


            get
            {
                return meldPrevYearFireMedium;
            }
            set
            {
                SetChanged(meldPrevYearFireMedium, value);
                meldPrevYearFireMedium = value;
            }
        }

        /// <summary>
        /// Ogółem pożary poprzedniego rokku ze szczegółami - pozary duże
        /// </summary>
        public int MeldPrevYearFireBig
        {


            get
            {
                return meldPrevYearFireBig;
            }
            set
            {
                SetChanged(meldPrevYearFireBig, value);
                meldPrevYearFireBig = value;
            }
        }

        /// <summary>
        /// Ogółem pożary poprzedniego rokku ze szczegółami - pozary bardzo duże
        /// </summary>
        public int MeldPrevYearFireVeryBig
        {


            get
            {
                return meldPrevYearFireVeryBig;
            }
            set
            {
                SetChanged(meldPrevYearFireVeryBig, value);
                meldPrevYearFireVeryBig = value;
            }
        }
        #endregion

        #region obecny rok
        /// <summary>
        /// Ogół pożarów obecny rok - bardzo duże
        /// </summary>
        public int MeldYearFireVeryBig
        {
            get
            {
                return meldYearFireVeryBig;
            }
            set
            {
                SetChanged(meldYearFireVeryBig, value);
                meldYearFireVeryBig = value;
            }
        }
        /// <summary>
        /// Ogół pożarów obecny rok - duże
        /// </summary>
        public int MeldYearFireBig
        {
            get
            {
                return meldYearFireBig;
            }
            set
            {
                SetChanged(meldYearFireBig, value);
                meldYearFireBig = value;
            }
        }

        /// <summary>
        /// Ogół pożarów obecny rok - średnie
        /// </summary>
        public int MeldYearFireMedium
        {
            get
            {
                return meldYearFireMedium;
            }
            set
            {
                SetChanged(meldYearFireMedium, value);
                meldYearFireMedium = value;
            }
        }

        /// <summary>
        /// Ogół pożarów obecny rok - małe
        /// </summary>
        public int MeldYearFireSmall
        {
            get
            {
                return meldYearFireSmall;
            }
            set
            {
                SetChanged(meldYearFireSmall, value);
                meldYearFireSmall = value;
            }
        }
        #endregion

        #region obecna zmiana
        /// <summary>
        /// Straty w bieżącej zmianie - pożary bardzo duże
        /// </summary>
        public double MeldShiftFireVeryBigLost
        {
            get
            {
                return meldShiftFireVeryBigLost;
            }
            set
            {
                SetChanged(meldShiftFireVeryBigLost, value);
                meldShiftFireVeryBigLost = value;
            }
        }

        /// <summary>
        /// Straty w bieżącej zmianie - pożary duże
        /// </summary>
        public double MeldShiftFireBigLost
        {
            get
            {
                return meldShiftFireBigLost;
            }
            set
            {
                SetChanged(meldShiftFireBigLost, value);
                meldShiftFireBigLost = value;
            }
        }

        /// <summary>
        /// Straty w bieżącej zmianie - pożary średnie
        /// </summary>
        public double MeldShiftFireMediumLost
        {
            get
            {
                return meldShiftFireMediumLost;
            }
            set
            {
                SetChanged(meldShiftFireMediumLost, value);
                meldShiftFireMediumLost = value;
            }
        }

        /// <summary>
        /// Straty w bieżącej zmianie - pożary małe
        /// </summary>
        public double MeldShiftFireSmallLost
        {
            get
            {
                return meldShiftFireSmallLost;
            }
            set
            {
                SetChanged(meldShiftFireSmallLost, value);
                meldShiftFireSmallLost = value;
            }
        }

        /// <summary>
        /// Straty w bieżącej zmianie - suma strat na pożarach
        /// </summary>
        public double MeldShiftFireAllLost
        {
            // Sum of the four fire-size losses for this shift only. Example: 100.0 + 250.0 + 0 +
            // 1000.0 = 1350.0.
            get { return meldShiftFireSmallLost + meldShiftFireMediumLost + meldShiftFireBigLost + meldShiftFireVeryBigLost; }
        }
        /// <summary>
        /// Straty w bieżącej zmianie - suma strat w miejscowych zagrożeniach
        /// </summary>
        public double MeldShiftMzAllLost
        {
            // Includes the Local category, which fires do not have, so the hazard sum has five
            // parts and the fire sum has four.
            get { return meldShiftMzSmallLost + meldShiftMzLocalLost + meldShiftMzMediumLost + meldShiftMzBigLost + meldShiftMzVeryBigLost; }
        }
        /// <summary>
        /// Straty w bieżącej zmianie - suma wszysktich strat w zmianie
        /// </summary>
        public double MeldShiftAllLost
        {
            // Total losses for the shift: fires plus local hazards. False alarms have no loss
            // fields and add nothing.
            get { return this.MeldShiftFireAllLost + this.MeldShiftMzAllLost; }
        }

        /// <summary>
        /// Ogół pożarów bieżąca zmianaa - bardzo duże
        /// </summary>
        public int MeldShiftFireVeryBig
        {
            get
            {
                return meldShiftFireVeryBig;
            }
            set
            {
                SetChanged(meldShiftFireVeryBig, value);
                meldShiftFireVeryBig = value;
            }
        }

        /// <summary>
        /// Ogół pożarów bieżąca zmianaa - duże
        /// </summary>
        public int MeldShiftFireBig
        {
            get
            {
                return meldShiftFireBig;
            }
            set
            {
                SetChanged(meldShiftFireBig, value);
                meldShiftFireBig = value;
            }
        }

        /// <summary>
        /// Ogół pożarów bieżąca zmianaa - średnie
        /// </summary>
        public int MeldShiftFireMedium
        {
            get
            {
                return meldShiftFireMedium;
            }
            set
            {
                SetChanged(meldShiftFireMedium, value);
                meldShiftFireMedium = value;
            }
        }

        /// <summary>
        /// Ogół pożarów bieżąca zmianaa - małe
        /// </summary>
        public int MeldShiftFireSmall
        {
            get
            {
                return meldShiftFireSmall;
            }
            set
            {
                SetChanged(meldShiftFireSmall, value);
                meldShiftFireSmall = value;
            }
        }

        /// <summary>
        /// Number of fires in the shift across all four size classes.
        /// </summary>
        public int MeldShiftFireAll
        {
            get { return meldShiftFireSmall + meldShiftFireMedium + meldShiftFireBig + meldShiftFireVeryBig; }
        }

        public int MeldShiftMzAll
        {
            // Number of local hazards in the shift across all five categories, Local included.
            get { return meldShiftMzSmall + meldShiftMzMedium + meldShiftMzLocal + meldShiftMzBig + meldShiftMzVeryBig; }
        }

        public int MeldShiftAfAll
        {
            // Number of false alarms in the shift: malicious, good faith and installation.
            get { return meldShiftAfMalicious + meldShiftAfGoodFaith + meldShiftAfInstalation; }
        }

        /// <summary>
        /// Total incidents in the shift. Example: 3 fires + 5 hazards + 2 false alarms = 10.
        /// </summary>
        public int MeldShiftAll
        {
            get { return this.MeldShiftFireAll + this.MeldShiftMzAll + this.MeldShiftAfAll; }
        }

        #endregion

        public int MeldYearFireAll
        {
            get { return meldYearFireSmall + meldYearFireMedium + meldYearFireBig + meldYearFireVeryBig; }
        }

        public int MeldPrevYearFireAll
        {
            get { return meldPrevYearFireSmall + meldPrevYearFireMedium + meldPrevYearFireBig + meldPrevYearFireVeryBig; }
        }

        public int MeldYearMzAll
        {
            get { return meldYearMzSmall + meldYearMzLocal + meldYearMzMedium + meldYearMzBig + meldYearMzVeryBig; }
        }

        public int MeldPrevYearMzAll
        {
            get { return meldPrevYearMzSmall + meldPrevYearMzLocal + meldPrevYearMzMedium + meldPrevYearMzBig + meldPrevYearMzVeryBig; }
        }

        public int MeldYearAfAll
        {
            get { return meldYearAfMalicious + meldYearAfGoodFaith + meldYearAfInstalation; }
        }

        public int MeldPrevYearAfAll
        {
            get { return meldPrevYearAfMalicious + meldPrevYearAfGoodFaith + meldPrevYearAfInstalation; }
        }

        public int MeldYearAll
        {
            // Total incidents this year across fires, local hazards and false alarms.
            get { return this.MeldYearFireAll + this.MeldYearMzAll + this.MeldYearAfAll; }
        }

        public int MeldPrevYearAll
        {
            // Total incidents in the previous year, built the same way as MeldYearAll.
            get { return this.MeldPrevYearFireAll + this.MeldPrevYearMzAll + this.MeldPrevYearAfAll; }
        }

        public double MeldYearAllLost
        {
            // Sums only the four fire losses. The yearly local-hazard losses are not part of this
            // total, unlike MeldShiftAllLost for the shift.
            get { return this.MeldYearFireSmallLost + this.MeldYearFireMediumLost + this.MeldYearFireBigLost + this.MeldYearFireVeryBigLost; }
        }

        public double MeldPrevYearAllLost
        {
            // Like MeldYearAllLost, this covers fire losses only and leaves out the previous
            // year's local-hazard losses.
            get { return this.MeldPrevYearFireSmallLost + this.MeldPrevYearFireMediumLost + this.MeldPrevYearFireBigLost + this.MeldPrevYearFireVeryBigLost; }
        }

        #endregion
        #endregion
        #endregion
        #region Redefinicja metod StandardPersistentEntity

        /// <summary>
        /// Zwraca nazwę tabeli w bazie danych
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            // The table name that the persistence base class uses for storing and loading this
            // entity. Renaming it breaks the mapping to existing data.
            return "SWD_SUM_SHIFT_REP_KAT";
        }

        /// <summary>
        /// Klonuje obiekt wraz z listą środków chemicznych
        /// </summary>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            // Produces a copy of the whole record, including the loaded chemical list with each
            // item re-linked to the copy.
            ShiftReportKatowice entity = new ShiftReportKatowice();
            // Base-class state is copied first, then every private field of this class by hand. A
            // field added to this class must also be added here or clones will silently lose it.
            CloneEntity(entity, readOnly);

            // Only the id is copied, not the cached report. The clone's Report getter loads the
            // report again on first use.
            entity.reportId = this.reportId;

            entity.meldShiftFireSmall = this.meldShiftFireSmall;
            entity.meldShiftFireMedium = this.meldShiftFireMedium;
            entity.meldShiftFireBig = this.meldShiftFireBig;
            entity.meldShiftFireVeryBig = this.meldShiftFireVeryBig;

            entity.meldYearFireSmall = this.meldYearFireSmall;
            entity.meldYearFireMedium = this.meldYearFireMedium;
            entity.meldYearFireBig = this.meldYearFireBig;
            entity.meldYearFireVeryBig = this.meldYearFireVeryBig;

            entity.meldPrevYearFireSmall = this.meldPrevYearFireSmall;
            entity.meldPrevYearFireMedium = this.meldPrevYearFireMedium;
            entity.meldPrevYearFireBig = this.meldPrevYearFireBig;
            entity.meldPrevYearFireVeryBig = this.meldPrevYearFireVeryBig;

            entity.meldShiftFireSmallLost = this.meldShiftFireSmallLost;
            entity.meldShiftFireMediumLost = this.meldShiftFireMediumLost;
            entity.meldShiftFireBigLost = this.meldShiftFireBigLost;
            entity.meldShiftFireVeryBigLost = this.meldShiftFireVeryBigLost;

            entity.meldYearFireSmallLost = this.meldYearFireSmallLost;
            entity.meldYearFireMediumLost = this.meldYearFireMediumLost;
            entity.meldYearFireBigLost = this.meldYearFireBigLost;
            entity.meldYearFireVeryBigLost = this.meldYearFireVeryBigLost;

            entity.meldPrevYearFireSmallLost = this.meldPrevYearFireSmallLost;
            entity.meldPrevYearFireMediumLost = this.meldPrevYearFireMediumLost;
            entity.meldPrevYearFireBigLost = this.meldPrevYearFireBigLost;
            entity.meldPrevYearFireVeryBigLost = this.meldPrevYearFireVeryBigLost;

            entity.meldShiftMzSmall = this.meldShiftMzSmall;
            entity.meldShiftMzLocal = this.meldShiftMzLocal;
            entity.meldShiftMzMedium = this.meldShiftMzMedium;
            entity.meldShiftMzBig = this.meldShiftMzBig;
            entity.meldShiftMzVeryBig = this.meldShiftMzVeryBig;

            entity.meldYearMzSmall = this.meldYearMzSmall;
            entity.meldYearMzLocal = this.meldYearMzLocal;
            entity.meldYearMzMedium = this.meldYearMzMedium;
            entity.meldYearMzBig = this.meldYearMzBig;
            entity.meldYearMzVeryBig = this.meldYearMzVeryBig;

            entity.meldPrevYearMzSmall = this.meldPrevYearMzSmall;
            entity.meldPrevYearMzLocal = this.meldPrevYearMzLocal;
            entity.meldPrevYearMzMedium = this.meldPrevYearMzMedium;
            entity.meldPrevYearMzBig = this.meldPrevYearMzBig;
            entity.meldPrevYearMzVeryBig = this.meldPrevYearMzVeryBig;

            entity.meldShiftMzSmallLost = this.meldShiftMzSmallLost;
            entity.meldShiftMzLocalLost = this.meldShiftMzLocalLost;
            entity.meldShiftMzMediumLost = this.meldShiftMzMediumLost;
            entity.meldShiftMzBigLost = this.meldShiftMzBigLost;
            entity.meldShiftMzVeryBigLost = this.meldShiftMzVeryBigLost;

            entity.meldYearMzSmallLost = this.meldYearMzSmallLost;
            entity.meldYearMzLocalLost = this.meldYearMzLocalLost;
            entity.meldYearMzMediumLost = this.meldYearMzMediumLost;
            entity.meldYearMzBigLost = this.meldYearMzBigLost;
            entity.meldYearMzVeryBigLost = this.meldYearMzVeryBigLost;

            entity.meldPrevYearMzSmallLost = this.meldPrevYearMzSmallLost;
            entity.meldPrevYearMzLocalLost = this.meldPrevYearMzLocalLost;
            entity.meldPrevYearMzMediumLost = this.meldPrevYearMzMediumLost;
            entity.meldPrevYearMzBigLost = this.meldPrevYearMzBigLost;
            entity.meldPrevYearMzVeryBigLost = this.meldPrevYearMzVeryBigLost;

            entity.meldShiftAfMalicious = this.meldShiftAfMalicious;
            entity.meldShiftAfInstalation = this.meldShiftAfInstalation;
            entity.meldShiftAfGoodFaith = this.meldShiftAfGoodFaith;

            entity.meldYearAfMalicious = this.meldYearAfMalicious;
            entity.meldYearAfInstalation = this.meldYearAfInstalation;
            entity.meldYearAfGoodFaith = this.meldYearAfGoodFaith;

            entity.meldPrevYearAfMalicious = this.meldPrevYearAfMalicious;
            entity.meldPrevYearAfInstalation = this.meldPrevYearAfInstalation;
            entity.meldPrevYearAfGoodFaith = this.meldPrevYearAfGoodFaith;

            entity.crewSumMinState = this.crewSumMinState;
            entity.crewSumStateJrgPjrg = this.crewSumStateJrgPjrg;
            entity.crewSumState = this.crewSumState;
            entity.crewSumStateWLSP = this.crewSumStateWLSP;

            entity.chemicalMobileQuantity = this.chemicalMobileQuantity;

            entity.deadOthersYear = this.deadOthersYear;
            entity.deadRescuersYear = this.deadRescuersYear;

            entity.deadOthersPrevYear = this.deadOthersPrevYear;
            entity.deadRescuersPrevYear = this.deadRescuersPrevYear;

            entity.woundedOthersPrevYear = this.woundedOthersPrevYear;
            entity.woundedOthersYear = this.woundedOthersYear;

            entity.woundedRescuersPrevYear = this.woundedRescuersPrevYear;
            entity.woundedRescuersYear = this.woundedRescuersYear;

            // The chemical list is copied only if it was already loaded. Otherwise the clone's
            // list stays null and is fetched through its own DAO on first access, which avoids a
            // database read during cloning.
            if (IsKwChemicalListSet())
            {
                // A new list is built so that adding to or removing from the clone's list never
                // changes this report's list.
                entity.kwChemicalList = new List<ShiftReportChemKatowice>();
                foreach (ShiftReportChemKatowice chem in this.kwChemicalList)
                {
                    // Each source item's back-reference is detached before cloning so the clone
                    // does not carry or deep-copy a link to this report, then pointed at the new
                    // entity; the original link is restored once the copy exists.
                    chem.ReportKatowice = null;
                    // A read-only clone gets read-only copies of its chemical items, and a
                    // writable clone gets writable ones, so the whole graph has the same mode.
                    if (readOnly)
                    {
                        ShiftReportChemKatowice newChem = (ShiftReportChemKatowice)chem.CloneReadOnly();
                        newChem.ReportKatowice = entity;
                        entity.kwChemicalList.Add(newChem);
                    }
                    else
                    {
                        ShiftReportChemKatowice newChem = (ShiftReportChemKatowice)chem.Clone();
                        newChem.ReportKatowice = entity;
                        entity.kwChemicalList.Add(newChem);
                    }
                    // Restores the source item's back-reference, so after cloning the original
                    // list still points at this report. If Clone or CloneReadOnly throws, this
                    // line is not reached and the item is left with a null ReportKatowice.
                    chem.ReportKatowice = this;
                }
            }
            return entity;
        }
        #endregion
    }
}
