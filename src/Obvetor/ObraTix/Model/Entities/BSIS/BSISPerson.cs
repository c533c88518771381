/*
 * Models one person record stored in the SWD_BSIS_PERSONS table. The person's own scalar fields
 * are change-tracked through SetChanged, while name, rank and academic title live on a separate
 * ContactObject that is fetched on demand. Each related list is loaded lazily through the
 * IBSISPersonDAO behind DAO on first read and cached in its field until replaced, and the Is...Set
 * methods report whether that has happened without triggering a load. Display names combine the
 * contact's rank, title, surname and first name, and Name is shaped by the
 * DataFramework.BsisPersonDisplay flags. DeleteWithContactObject checks the entity state, hands
 * removal to the DAO and reloads the object if the DAO throws. InternalClone and ResetClonedId
 * copy and re-link only the parts already loaded, so their result depends on what was read before
 * they run.
 */
using System;
using System.Collections.Generic;

using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Exceptions;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Reprezentacja strażaka/pracownika w systemie.
    /// </summary>
    public class BSISPerson : BSISElement
    {
        #region Private variables - properties

        /// <summary>
        /// Dane kontaktowe strażaka/pracownika.
        /// </summary>
        private ContactObject contactObject;

        /// <summary>
        /// Licznik stosunku pracy.
        /// </summary>
        private short employmentNominator;

        /// <summary>
        /// Mianownik stosunku pracy.
        /// </summary>
        private short employmentDenominator;

        /// <summary>
        /// Opis.
        /// </summary>
        private string description;

        /// <summary>
        /// Informacje o dojazdzie do remizy.
        /// </summary>
        private string transport;

        /// <summary>
        /// Data zatrudnienia.
        /// </summary>
        private Nullable<DateTime> employmentStart;

        /// <summary>
        /// Data wygaśnięcia zatrudnienia.
        /// </summary>
        private Nullable<DateTime> employmentEnd;

        /// <summary>
        /// Data urodzenia.
        /// </summary>
        private Nullable<DateTime> birthDate;

        /// <summary>
        /// Miejsce urodzenia.
        /// </summary>
        private string birthPlace;

        /// <summary>
        /// Nazwisko ojca.
        /// </summary>
        private string fatherName;

        /// <summary>
        /// Identyfikator grupy krwi.
        /// </summary>
        private Nullable<long> bloodTypeId;

        /// <summary>
        /// Numer legitymacji.
        /// </summary>
        private string cardNumber;

        /// <summary>
        /// Identyfikator stanowiska.
        /// </summary>
        private Nullable<long> occupationId;

        /// <summary>
        /// Identyfikator funkcji w SSP.
        /// </summary>
        private Nullable<long> fireFighterFunctionId;

        /// <summary>
        /// Data otrzymania stopnia.
        /// </summary>
        private Nullable<DateTime> date05;

        /// <summary>
        /// Cadre/NonCadre.
        /// </summary>
        private bool cadre;

        /// <summary>
        /// Change-tracked through its setter and copied by InternalClone like the other scalar
        /// fields; nothing else in this class reads it, and it is stored independently of
        /// workerUserId.
        /// </summary>
        private string cadreUserId;

        /// <summary>
        /// Wydział.
        /// </summary>
        private string department;

        /// <summary>
        /// Handled exactly like cadreUserId: the setter records the change and InternalClone copies
        /// it, but no logic here reads it.
        /// </summary>
        private string workerUserId;

        /// <summary>
        /// Szerokość geograficzna (dla CAD).
        /// </summary>
        private Nullable<double> latitude;

        /// <summary>
        /// Długość geograficzna (dla CAD).
        /// </summary>
        private Nullable<double> longitude;

        /// <summary>
        /// Zmiana robocza.
        /// </summary>
        private Nullable<short> workingShift;

        /// <summary>
        /// Lista kursów/szkoleń.
        /// </summary>
        private List<BSISPersonCourses> coursesList;

        /// <summary>
        /// Lista specjalności.
        /// </summary>
        private List<BSISPersonSpeciality> specialityList;

        /// <summary>
        /// Lista obsługiwanych języków.
        /// </summary>
        private List<BSISPersonLanguage> languageList;

        /// <summary>
        /// Lista zarządzanych organizacja odpowiedzialności.
        /// </summary>
        private List<BSISOrganizationUnitManagement> bsisOUManagementList;

        /// <summary>
        /// Lista zarządzanych organizacji odpowiedzialności.
        /// </summary>
        private List<OrganizationUnit> managementOUList;

        /// <summary>
        /// Lista dodatkowych samochodów załogi.
        /// </summary>
        private List<BSISVehicleCrew> bsisVehicleCrewList;

        /// <summary>
        /// Lista przydzielonych samochodów.
        /// </summary>
        private List<BSISVehicle> crewVehicleList;

        /// <summary>
        /// Lista dodatkowych organizacji odpowiedzialności załogi.
        /// </summary>
        private List<BSISOrganizationUnitCrew> bsisOUCrewList;

        /// <summary>
        /// Lista przydzielonych organizacji odpowiedzialności.
        /// </summary>
        private List<OrganizationUnit> crewOUList;
        #endregion

        #region Public properties

        /// <summary>
        /// Pobierz lub ustaw dane kontaktowe strażaka/pracownika.
        /// </summary>
        public ContactObject ContactObject
        {
            // Lazy load: the first read asks the DAO for this person's contact record and caches
            // it. Later reads, and every delegating property such as FirstName, Surname, RankId or
            // Rank, then share that one instance.
            get
            {
                if (contactObject == null)
                    contactObject = ((IBSISPersonDAO)DAO).GetContactObjectForBSISPerson(this);

                return contactObject;
            }
            // Null is accepted and empties the cache, so the next read goes back to the DAO. A
            // non-null value must carry this person's Id in BsisPersonId, otherwise
            // ArgumentException is thrown before the field is touched and the cached contact stays
            // as it was.
            set
            {
                if (value != null && value.BsisPersonId != this.Id) 
                    throw new ArgumentException("Ustawiany obiekt ContactObject ma inny Id niż zapisany!", "ContactObject");

                contactObject = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw imię strażaka/pracownika.
        /// </summary>
        public string FirstName
        {
            // The first name is stored on the contact object, not on this entity. Reading it may
            // trigger the contact load, and writing it changes the contact without calling
            // SetChanged on this person.
            get
            {
                return ContactObject.FirstName;
            }
            set
            {                
                ContactObject.FirstName = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw nazwisko strażaka/pracownika.
        /// </summary>
        public string Surname
        {
            // Same delegation as FirstName: the surname is read from and written to the contact
            // object, loading it first if needed.
            get
            {
                return ContactObject.Surname;
            }
            set
            {                
                ContactObject.Surname = value;
            }
        }

        /// <summary>
        /// Pobierz nazwę zależną od wybranego trybu wyświetlania
        /// </summary>
        public override string Name
        {
            // Builds the name from optional parts in a fixed order: rank, academic title, then two
            // name chunks. Each part appears only when its flag is set in
            // DataFramework.BsisPersonDisplay, so the same person can display differently under
            // different settings.
            get
            {
                string name = string.Empty;
                // A flag is tested by masking BsisPersonDisplay and comparing with the flag
                // itself. A rank whose Shortcut is null or empty falls back to its full Name, and
                // each part added here carries a trailing space.
                if (Rank != null && (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.Rank) == BSISPersonDisplayTypes.Rank)
                {
                    if (!string.IsNullOrEmpty(Rank.Shortcut))
                    {
                        name = name + Rank.Shortcut + " ";
                    }
                    else
                    {
                        name = name + Rank.Name + " ";
                    }
                }
                // The title is appended only when the contact resolves one and the Title flag is
                // set. A title with no rank still works and simply starts the string.
                if (AcademicTitle != null && (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.Title) == BSISPersonDisplayTypes.Title)
                {
                    name = name + AcademicTitle.Name + " ";
                }
                string firstChunk = string.Empty;
                string secondChunk = string.Empty;

                // A null or empty surname or first name leaves its chunk empty, so ToUpper is
                // never called on it. The SurnameUpper and NameUpper flags act on their own chunk
                // only, independently of each other.
                if (!string.IsNullOrEmpty(Surname))
                {
                    firstChunk = (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.SurnameUpper) == BSISPersonDisplayTypes.SurnameUpper ? Surname.ToUpper() : Surname;
                }
                if (!string.IsNullOrEmpty(FirstName))
                {
                    secondChunk = (DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.NameUpper) == BSISPersonDisplayTypes.NameUpper ? FirstName.ToUpper() : FirstName;
                }
                // Reverse puts the first name before the surname. Example: with Rank, SurnameUpper
                // and Reverse set, rank shortcut "st.", surname "Abc" and first name "Xy" give
                // "st. Xy ABC"; without Reverse the result is "st. ABC Xy".
                if ((DataFramework.BsisPersonDisplay & BSISPersonDisplayTypes.Reverse) == BSISPersonDisplayTypes.Reverse)
                {
                    name += string.Format("{0} {1}", secondChunk, firstChunk);
                }
                else
                {
                    name += string.Format("{0} {1}", firstChunk, secondChunk);
                }
                // The format always inserts one space, so the text is trimmed only for the
                // emptiness test and the untrimmed string is returned. base.Name is used only when
                // no rank, title or name chunk was added at all; with a rank but no names, the
                // result keeps its trailing spaces.
                return !string.IsNullOrEmpty(name.Trim()) ? name : base.Name;
            }
        }

        /// <summary>
        /// Nazwa wypisana jako 'stopień' 'Nazwisko' 'Imię' np. "ST.POW. JAN KOWALSKI"
        /// </summary>
        public string NameWithRank
        {
            // Unlike Name, this ignores BsisPersonDisplay. It always writes the rank (shortcut,
            // else full name), then the surname upper-cased, then the first name exactly as
            // stored.
            get
            {
                string name = string.Empty;

                if (Rank != null)
                {
                    if (!string.IsNullOrEmpty(Rank.Shortcut))
                    {
                        name = name + Rank.Shortcut + " ";
                    }
                    else
                    {
                        name = name + Rank.Name + " ";
                    }
                }
                if (!string.IsNullOrEmpty(Surname))
                {
                    name = name + Surname.ToUpper() + " ";
                }

                // Appending a null FirstName adds nothing. A person with no rank, no surname and
                // no first name therefore yields an empty string and falls back to base.Name. A
                // surname with no first name leaves one trailing space.
                name += FirstName;

                // No Trim here, unlike Name: any rank or surname text added above, even a lone
                // space, prevents the fallback to base.Name.
                return !string.IsNullOrEmpty(name) ? name : base.Name;
            }
        }

        /// <summary>
        /// Nazwa wypisana jako 'stopień' 'tytuł naukowy' 'Nazwisko' 'Imię' np. "ST.POW. inż. JAN KOWALSKI"
        /// </summary>
        public string NameWithRankAndAcademicTitle
        {
            // Same as NameWithRank with the academic title inserted after the rank, again
            // regardless of the display flags. Example: rank shortcut "st.", title "t.", surname
            // "Abc" and first name "Xy" give "st. t. ABC Xy".
            get
            {
                string name = string.Empty;

                if (Rank != null)
                {
                    if (!string.IsNullOrEmpty(Rank.Shortcut))
                    {
                        name = name + Rank.Shortcut + " ";
                    }
                    else
                    {
                        name = name + Rank.Name + " ";
                    }
                }
                if (AcademicTitle != null)
                {
                    name = name + AcademicTitle.Name + " ";
                }
                if (!string.IsNullOrEmpty(Surname))
                {
                    name = name + Surname.ToUpper() + " ";
                }

                name += FirstName;

                return !string.IsNullOrEmpty(name) ? name : base.Name;
            }
        }

        /// <summary>
        /// Nazwa wypisana jako 'Nazwisko' 'Imię' np. "KOWALSKI JAN"
        /// </summary>
        public string NameWithoutRankNorAcademicTitle
        {
            // Surname upper-cased, then first name, with no rank or title. Falls back to base.Name
            // only when both names are null or empty; a first name alone comes out without a
            // leading space.
            get
            {
                string name = string.Empty;

                if (!string.IsNullOrEmpty(Surname))
                {
                    name = name + Surname.ToUpper() + " ";
                }

                name += FirstName;

                return !string.IsNullOrEmpty(name) ? name : base.Name;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw Id stopnia akademickiego.
        /// </summary>
        public Nullable<long> AcademicTitleId
        {
            // Both ids are stored on the contact object and this entity only forwards them. They
            // are not part of this person's own change tracking, and a clone gets them only
            // through the cloned contact object.
            get 
            { 
                return ContactObject.AcademicTitleId; 
            } 
            set 
            { 
                ContactObject.AcademicTitleId = value; 
            } 
        }

        /// <summary>
        /// Pobierz lub ustaw Id stopnia.
        /// </summary>
        public Nullable<long> RankId
        {
            // Setting RankId changes what Rank and every rank-based name property produce, since
            // those read the rank through the same contact object.
            get 
            { 
                return ContactObject.RankId; 
            } 
            set 
            { 
                ContactObject.RankId = value; 
            } 
        }

        /// <summary>
        /// Pobierz lub ustaw licznik etatu.
        /// </summary>
        public short EmploymentNominator
        {
            // SetChanged receives the old field value before it is overwritten; swapping these two
            // lines would hand it the new value twice. Every scalar setter below keeps the same
            // order.
            set
            {
                SetChanged(employmentNominator, value);
                employmentNominator = value;
            }
            get
            {
                return employmentNominator;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw mianownik etatu.
        /// </summary>
        public short EmploymentDenominator
        {
            // Stored as given; nothing here checks it against EmploymentNominator or rejects zero.
            set
            {
                SetChanged(employmentDenominator, value);
                employmentDenominator = value;
            }
            get
            {
                return employmentDenominator;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw opis osoby.
        /// </summary>
        public string Description
        {
            // Plain change-tracked text with no length or content rules in this class.
            set
            {
                SetChanged(description, value);
                description = value;
            }
            get
            {
                return description;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw informacje o dojeździe.
        /// </summary>
        public string Transport
        {
            // Besides its setter, ResetClonedId clears this to an empty string when the copy is
            // not made after a deletion.
            set
            {
                SetChanged(transport, value);
                transport = value;
            }
            get
            {
                return transport;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw datę zatrudnienia.
        /// </summary>
        public Nullable<DateTime> EmploymentStart
        {
            // Not compared with EmploymentEnd here; either date may be null independently of the
            // other.
            set
            {
                SetChanged(employmentStart, value);
                employmentStart = value;
            }
            get
            {
                return employmentStart;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw datę wygaśnięcia umowy zatrudnienia.
        /// </summary>
        public Nullable<DateTime> EmploymentEnd
        {
            set
            {
                SetChanged(employmentEnd, value);
                employmentEnd = value;
            }
            get
            {
                return employmentEnd;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw datę urodzenia.
        /// </summary>
        public Nullable<DateTime> BirthDate
        {
            // Stored as a nullable date with no range check in this class.
            set
            {
                SetChanged(birthDate, value);
                birthDate = value;
            }
            get
            {
                return birthDate;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw miejsce urodzenia.
        /// </summary>
        public string BirthPlace
        {
            set
            {
                SetChanged(birthPlace, value);
                birthPlace = value;
            }
            get
            {
                return birthPlace;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw nazwisko ojca.
        /// </summary>
        public string FatherName
        {
            set
            {
                SetChanged(fatherName, value);
                fatherName = value;
            }
            get
            {
                return fatherName;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw identyfikator grupy krwi.
        /// </summary>
        public Nullable<long> BloodTypeId
        {
            // Only the id is stored. BloodType resolves it through the generic dictionary
            // framework on each read, so changing the id changes BloodType immediately.
            set
            {
                SetChanged(bloodTypeId, value);
                bloodTypeId = value;
            }
            get
            {
                return bloodTypeId;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw numer legitymacji.
        /// </summary>
        public string CardNumber
        {
            // Plain change-tracked text; no uniqueness or format rule is enforced in this class.
            set
            {
                SetChanged(cardNumber, value);
                cardNumber = value;
            }
            get
            {
                return cardNumber;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw Id stanowiska zajmowanego v SSP.
        /// </summary>
        public Nullable<long> OccupationId
        {
            // Occupation resolves this id through the typed dictionary lookup each time it is
            // read.
            set
            {
                SetChanged(occupationId, value);
                occupationId = value;
            }
            get
            {
                return occupationId;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw Id funkcji w SSP.
        /// </summary>
        public Nullable<long> FireFighterFunctionId
        {
            // FireFighterFunction resolves this id through the untyped dictionary lookup each time
            // it is read.
            set
            {
                SetChanged(fireFighterFunctionId, value);
                fireFighterFunctionId = value;
            }
            get
            {
                return fireFighterFunctionId;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw datę otrzymania stopnia.
        /// </summary>
        public Nullable<DateTime> Date05
        {
            // Stored and copied like the other nullable dates, with no link to Rank or RankId in
            // this class.
            set
            {
                SetChanged(date05, value);
                date05 = value;
            }
            get
            {
                return date05;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw sprawę tyczącą Cadre/NonCadre.
        /// </summary>
        public bool Cadre
        {
            // A plain flag stored on this entity; no other member of this class reads it.
            set
            {
                SetChanged(cadre, value);
                cadre = value;
            }
            get
            {
                return cadre;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw pole tymczasowe do konwersji aplikacji MS Access. (To samo co WorkerUserId)
        /// </summary>
        public string CadreUserId
        {
            // Stored independently of WorkerUserId; neither setter updates the other.
            set
            {
                SetChanged(cadreUserId, value);
                cadreUserId = value;
            }
            get
            {
                return cadreUserId;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw pole przechowujące nazwę wydziału.
        /// </summary>
        public string Department
        {
            set
            {
                SetChanged(department, value);
                department = value;
            }
            get
            {
                return department;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw pole tymczasowe do konwersji aplikacji MS Access.
        /// </summary>
        public string WorkerUserId
        {
            set
            {
                SetChanged(workerUserId, value);
                workerUserId = value;
            }
            get
            {
                return workerUserId;
            }
        }

        /// <summary>
        /// Szerokość geograficzna do map
        /// </summary>
        public Nullable<double> Latitude
        {
            // Cleared to null together with Longitude by ResetClonedId when a copy is not made
            // after a deletion.
            set
            {
                SetChanged(latitude, value);
                latitude = value;
            }
            get
            {
                return latitude;
            }
        }

        /// <summary>
        /// Długość geograficzna do map
        /// </summary>
        public Nullable<double> Longitude
        {
            set
            {
                SetChanged(longitude, value);
                longitude = value;
            }
            get
            {
                return longitude;
            }
        }

        /// <summary>
        /// Zmiana robocza.
        /// </summary>
        public Nullable<short> WorkingShift
        {
            // Raw shift number. WorkingShiftString turns it into a label according to the shift
            // system of UserOU's PSPData.
            set
            {
                SetChanged(workingShift, value);
                workingShift = value;
            }
            get
            {
                return workingShift;
            }
        }

        /// <summary>
        /// Returns an empty string unless UserOU, its PSPData and a ShiftSystemId are all present.
        /// The shift system then chooses the label style for the stored shift number.
        /// </summary>
        public string WorkingShiftString
        {
            get
            {
                if (UserOU != null && UserOU.PSPData != null && UserOU.PSPData.ShiftSystemId.HasValue)
                {
                    switch (UserOU.PSPData.ShiftSystemId)
                    {
                        // ThreeShifts24_48 accepts shifts 1 to 3 and shows them as digits. Any
                        // other number, or no shift at all, gives an empty string.
                        case (long)ShiftSystems.ThreeShifts24_48:
                            if(workingShift.HasValue)
                            {
                                switch(workingShift.Value)
                                {
                                    case 1: return "1";
                                    case 2: return "2";
                                    case 3: return "3";
                                }
                            }
                            return string.Empty;
                        // FourShifts24_72 uses Roman numerals for 1 to 4, so shift 2 gives "II".
                        // Shift 0 or 5 gives an empty string.
                        case (long)ShiftSystems.FourShifts24_72:
                            if(workingShift.HasValue)
                            {
                                switch (workingShift.Value)
                                {
                                    case 1: return "I";
                                    case 2: return "II";
                                    case 3: return "III";
                                    case 4: return "IV";
                                }
                            }
                            return string.Empty;
                        // FourShifts12_24 uses the letters A to D for 1 to 4, so shift 3 gives
                        // "C".
                        case (long)ShiftSystems.FourShifts12_24:
                            if(workingShift.HasValue)
                            {
                                switch (workingShift.Value)
                                {
                                    case 1: return "A";
                                    case 2: return "B";
                                    case 3: return "C";
                                    case 4: return "D";
                                }
                            }
                            return string.Empty;
                        // Any other shift system id yields an empty string, even when a shift
                        // number is set.
                        default:
                            return string.Empty;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę ukończonych kursów/szkoleń.
        /// </summary>
        public List<BSISPersonCourses> CoursesList
        {
            // Loaded once through the DAO and cached. Assigning null makes the next read fetch the
            // list again, and assigning a list replaces it without any change tracking here.
            get
            {
                if (coursesList == null)
                    coursesList = ((IBSISPersonDAO)DAO).GetCoursesList(this);

                return coursesList;
            }
            set
            {
                coursesList = value;
            }
        }

        /// <summary>
        /// Pobierz listę wizyt medycznych.
        /// </summary>
        public List<BSISPersonCourses> MedicalExaminationList
        {
            // Builds a new list on every read by filtering CoursesList, loading it first if
            // needed, for entries whose course belongs to CAT_MEDICAL_EXAMINATION. The entries are
            // the same objects as in CoursesList, but adding to or removing from the result leaves
            // CoursesList unchanged.
            get
            {
                List<BSISPersonCourses> medicalExaminationList = new List<BSISPersonCourses>();

                foreach (BSISPersonCourses bsisPersonCourses in CoursesList)
                {
                    if (bsisPersonCourses.Course.DictionaryId == (long)DictionaryConstants.CAT_MEDICAL_EXAMINATION)
                        medicalExaminationList.Add(bsisPersonCourses);
                }

                return medicalExaminationList;
            }
        }

        /// <summary>
        /// Pobierz listę szkoleń.
        /// </summary>
        public List<BSISPersonCourses> TrainingList
        {
            // Same filter as MedicalExaminationList, here for CAT_COURSES. An entry in neither
            // category appears in neither list.
            get
            {
                List<BSISPersonCourses> trainingList = new List<BSISPersonCourses>();

                foreach (BSISPersonCourses bsisPersonCourses in CoursesList)
                {
                    if (bsisPersonCourses.Course.DictionaryId == (long)DictionaryConstants.CAT_COURSES)
                        trainingList.Add(bsisPersonCourses);
                }

                return trainingList;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę zdobytych specjalności.
        /// </summary>
        public List<BSISPersonSpeciality> SpecialityList
        {
            // Same lazy pattern as CoursesList: one DAO call on the first read, cached afterwards,
            // reloaded after null is assigned.
            get
            {
                if (specialityList == null)
                    specialityList = ((IBSISPersonDAO)DAO).GetSpecialityList(this);

                return specialityList;
            }
            set
            {
                specialityList = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę obsługiwanych języków.
        /// </summary>
        public List<BSISPersonLanguage> LanguageList
        {
            // Same lazy pattern as CoursesList; ResetClonedId keeps these entries in both of its
            // modes.
            get
            {
                if (languageList == null)
                    languageList = ((IBSISPersonDAO)DAO).GetLanguageList(this);

                return languageList;
            }
            set
            {
                languageList = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę powiązań z organizacjami odpowiedzialności (uprawnienia do zarządzania).
        /// </summary>
        public List<BSISOrganizationUnitManagement> BsisOUManagementList
        {
            // Holds the link objects, while ManagementOUList holds the units themselves. Each has
            // its own DAO call and cache, so they load independently and can be read in either
            // order.
            get
            {
                if (bsisOUManagementList == null)
                    bsisOUManagementList = ((IBSISPersonDAO)DAO).GetBsisOUManagementList(this);

                return bsisOUManagementList;
            }
            set
            {
                bsisOUManagementList = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę zarządzanych organizacji odpowiedzialności.
        /// </summary>
        public List<OrganizationUnit> ManagementOUList
        {
            // A clone starts with this field unset, so its first read goes through this lazy load.
            // ResetClonedId leaves the list untouched.
            get
            {
                if (managementOUList == null)
                    managementOUList = ((IBSISPersonDAO)DAO).GetManagementOUList(this);

                return managementOUList;
            }
            set
            {
                managementOUList = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę powiązań z dodatkowymi pojazdami załogi.
        /// </summary>
        public List<BSISVehicleCrew> BsisVehicleCrewList
        {
            // Link objects to vehicles. InternalClone and ResetClonedId both handle these, unlike
            // the vehicles in CrewVehicleList.
            get
            {
                if (bsisVehicleCrewList == null)
                    bsisVehicleCrewList = ((IBSISPersonDAO)DAO).GetBsisVehicleCrewList(this);
                return bsisVehicleCrewList;
            }
            set
            {
                bsisVehicleCrewList = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę przydzielonych samochodów.
        /// </summary>
        public List<BSISVehicle> CrewVehicleList
        {
            // Loaded and cached separately from BsisVehicleCrewList. InternalClone copies these
            // vehicles without swapping back-references, and ResetClonedId does not change them.
            get
            {
                if (crewVehicleList == null)
                    crewVehicleList = ((IBSISPersonDAO)DAO).GetCrewVehicleList(this);

                return crewVehicleList;
            }
            set
            {
                crewVehicleList = value;
            }
        }

        /// <summary>
        /// Pobierz lub ustaw listę powiązań z dodatkowymi organizacjami odpowiedzialności załogi.
        /// </summary>
        public List<BSISOrganizationUnitCrew> BsisOUCrewList
        {
            // Link objects to units, loaded separately from CrewOUList. In ResetClonedId they
            // point back through BsisId rather than BsisPersonId.
            get
            {
                if (bsisOUCrewList == null)
                    bsisOUCrewList = ((IBSISPersonDAO)DAO).GetBsisOUCrewList(this);

                return bsisOUCrewList;
            }
            set
            {
                bsisOUCrewList = value;
            }
        }
        /// <summary>
        /// Pobierz lub ustaw listę przydzielonych organizacji odpowiedzialności.
        /// </summary>
        public List<OrganizationUnit> CrewOUList
        {
            // Like ManagementOUList, this is not copied by InternalClone, so a clone loads its own
            // on first read.
            get
            {
                if (crewOUList == null)
                    crewOUList = ((IBSISPersonDAO)DAO).GetCrewOUList(this);

                return crewOUList;
            }
            set
            {
                crewOUList = value;
            }
        }

        #endregion

        #region Public get properties

        /// <summary>
        /// Pobierz stopień akademicki.
        /// </summary>
        public AbstractSimpleDictionaryValue AcademicTitle
        {
            // Resolved by the contact object from AcademicTitleId, so reading it loads the contact
            // if needed. Name and NameWithRankAndAcademicTitle test it for null before using it.
            get
            {
                return ContactObject.AcademicTitle;
            }
        }

        /// <summary>
        /// Pobierz stopień.
        /// </summary>
        public RankDictionaryValue Rank
        {
            // Resolved by the contact object from RankId. Every rank-based name property falls
            // back from Shortcut to Name on this value.
            get
            {
                return ContactObject.Rank;
            }
        }

        /// <summary>
        /// Pobierz grupę krwi.
        /// </summary>
        public AbstractSimpleDictionaryValue BloodType
        {
            // Looked up in the generic dictionary on every read rather than cached. A null id
            // returns null without any lookup.
            get
            {
                if (bloodTypeId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById(bloodTypeId.Value);

                return null;
            }
        }

        /// <summary>
        /// Pobierz stanowisko zajmowane w SSP.
        /// </summary>
        public PersonFunctionDictionaryValue Occupation
        {
            // Uses the typed overload, so the result comes back as a PersonFunctionDictionaryValue
            // rather than the abstract base type.
            get
            {
                if (occupationId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById<PersonFunctionDictionaryValue>(occupationId.Value);

                return null;
            }
        }

        /// <summary>
        /// Pobierz funkcję w SSP.
        /// </summary>
        public AbstractSimpleDictionaryValue FireFighterFunction
        {
            // Same uncached lookup as BloodType, keyed by fireFighterFunctionId.
            get
            {
                if (fireFighterFunctionId.HasValue)
                    return DataFramework.GenericDictionaryFramework.GetValueById(fireFighterFunctionId.Value);

                return null;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Zwróć informację czy pole ContactObject zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsContactObjectSet()
        {
            // Checks the field directly, so calling it never triggers the DAO load that the
            // ContactObject getter would perform. InternalClone and ResetClonedId use these checks
            // to handle only loaded parts.
            return contactObject != null;
        }

        /// <summary>
        /// Zwróć informację czy pole CoursesList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsCoursesListSet()
        {
            // Same pattern for every list check below: true once a read has loaded the list or a
            // setter has assigned a non-null one.
            return coursesList != null;
        }


        /// <summary>
        /// Zwróć informację czy pole SpecialityList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsSpecialityListSet()
        {
            return specialityList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole LanguageList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsLanguageListSet()
        {
            return languageList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole BsisOUManagementList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsBsisOUManagementListSet()
        {
            return bsisOUManagementList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole ManagementOUList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsManagementOUListSet()
        {
            return managementOUList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole BsisVehicleCrewList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsBsisVehicleCrewListSet()
        {
            return bsisVehicleCrewList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole CrewVehicleList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsCrewVehicleListSet()
        {
            return crewVehicleList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole BsisOUCrewList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsBsisOUCrewListSet()
        {
            return bsisOUCrewList != null;
        }

        /// <summary>
        /// Zwróć informację czy pole CrewOUList zostało wczytane.
        /// </summary>
        /// <returns></returns>
        public bool IsCrewOUListSet()
        {
            return crewOUList != null;
        }

        /// <summary>
        /// Usuń strażaka wraz z powiązaniem do kontaktów.
        /// </summary>
        /// <returns></returns>
        public bool DeleteWithContactObject()
        {
            // Rejects the new, already deleted, cloned and active-transfer states, each with its
            // own exception type and before any DAO call. Any other state goes on to the DAO.
            switch (State)
            {
                case EntityState.esNew:
                    throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");

                case EntityState.esDeleted:
                    throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");

                case EntityState.esCloned:
                    throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");

                case EntityState.esActiveTransfer:
                    throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
            }

            try
            {
                // The DAO removes the person together with its contact record. Its boolean result
                // decides whether the state becomes esDeleted or the Deleted flag is reset to
                // false.
                bool isDeleted = (DAO as IBSISPersonDAO).DeleteWithContactObject(this);

                //Poprawne usunięcie, aktualizacja statusu i informacji systemowych (usuwamy lub ustawiamy flagę deleted na false).
                if (isDeleted)
                    SetState(EntityState.esDeleted);
                else
                    Deleted = false;

                return isDeleted;
            }
            catch
            {
                //Błąd bazy danych. Załadowanie z bazy parametrów obiektu z flagami 'changed'. Czyli usunięcie dokonanych zmian na obiekcie.
                Read();
                // Plain throw rethrows the DAO's exception with its original stack once Read has
                // run. If Read itself throws, that exception propagates instead.
                throw;
            }
        }

        /// <summary>
        /// Usuń strażaka w obrębie transakcji wraz z powiązaniem do kontaktów.
        /// </summary>
        /// <returns></returns>
        public bool DeleteWithContactObject(System.Data.IDbTransaction transaction)
        {
            // Same state checks and result handling as the parameterless overload, but the DAO
            // call runs inside the caller's transaction. This method neither commits nor rolls
            // back that transaction, and it marks the object esDeleted as soon as the DAO returns
            // true, before the caller commits.
            switch (State)
            {
                case EntityState.esNew:
                    throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");

                case EntityState.esDeleted:
                    throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");

                case EntityState.esCloned:
                    throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");

                case EntityState.esActiveTransfer:
                    throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
            }

            try
            {
                bool isDeleted = (DAO as IBSISPersonDAO).DeleteWithContactObject(this, transaction);

                //Poprawne usunięcie, aktualizacja statusu i informacji systemowych (usuwamy - tylko lub ustawiamy flagę deleted na false).
                if (isDeleted)
                    SetState(EntityState.esDeleted);
                else
                    Deleted = false;

                return isDeleted;
            }
            catch
            {
                //Błąd bazy danych. Załadowanie z bazy parametrów obiektu z flagami 'changed'. Czyli usunięcie dokonanych zmian na obiekcie.
                Read();
                throw;
            }
        }

        /// <summary>
        /// Zwróc nazwę tabeli w bazie danych wiążącą się z obiektem.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            // Fixed table name returned for every instance of this type.
            return "SWD_BSIS_PERSONS";
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Zresetuj id.
        /// </summary>
        protected override void ResetClonedId(bool afterDeletion)
        {
            // The base reset runs first, and every child below then copies this.Id as it stands
            // after that call.
            base.ResetClonedId(afterDeletion);

            // Copies not made after a deletion drop the transport note and coordinates. These go
            // through the property setters, so SetChanged records them.
            if (!afterDeletion)
            {
                Transport = string.Empty;
                Latitude = null;
                Longitude = null;
            }
            // Only a contact object that is already loaded is re-linked; an unloaded one is left
            // to the lazy getter.
            if (IsContactObjectSet())
            {
                if (afterDeletion)
                    contactObject.Deleted = false;
                // contactObject.Id is set to -1 before the nested links copy it, so each of them
                // receives -1 as its parent id.
                contactObject.Id = -1;
                contactObject.ActiveTransferId = null;
                contactObject.BsisPersonId = this.Id;
                contactObject.BsisPerson = this;
                // The Pesel is cleared only for a fresh copy; after a deletion the contact keeps
                // it.
                if(!afterDeletion)
                {
                    contactObject.Pesel = string.Empty;
                }
                // Each nested collection or single link is reset only if the contact reports it
                // loaded: its Id becomes -1, ActiveTransferId is cleared, and both the parent id
                // and the parent reference point at this contact.
                if (contactObject.IsContactObject2ContactObjectListSet())
                {
                    foreach(var co2cos in contactObject.ContactObject2ContactObjectList)
                    {
                        co2cos.Id = -1;
                        co2cos.ActiveTransferId = null;
                        co2cos.PersonContactObjectId = contactObject.Id;
                        co2cos.PersonContactObject = contactObject;
                    }
                }
                if (contactObject.IsContactObject2ContactObjectGroupListSet())
                {
                    foreach (var co2cog in contactObject.ContactObject2ContactObjectGroupList)
                    {
                        co2cog.Id = -1;
                        co2cog.ActiveTransferId = null;
                        co2cog.ContactObjectId = contactObject.Id;
                        co2cog.ContactObject = contactObject;
                    }
                }
                if (contactObject.IsContactObject2SpecialGroupSet())
                {
                    contactObject.ContactObject2SpecialGroup.Id = -1;
                    contactObject.ContactObject2SpecialGroup.ActiveTransferId = null;
                    contactObject.ContactObject2SpecialGroup.ContactObjectId = contactObject.Id;
                    contactObject.ContactObject2SpecialGroup.ContactObject = contactObject;
                }
                if (contactObject.IsContactObjectDisabledSet())
                {
                    contactObject.ContactObjectDisabled.Id = -1;
                    contactObject.ContactObjectDisabled.ActiveTransferId = null;
                    contactObject.ContactObjectDisabled.DisabledContactObjectId = contactObject.Id;
                    contactObject.ContactObjectDisabled.DisabledContactObject = contactObject;
                }
                if (contactObject.IsContactObjectMPKSet())
                {
                    contactObject.ContactObjectMPK.Id = -1;
                    contactObject.ContactObjectMPK.ActiveTransferId = null;
                    contactObject.ContactObjectMPK.ContactObjectId = contactObject.Id;
                    contactObject.ContactObjectMPK.ContactObject = contactObject;
                }
                if (contactObject.IsContactListSet())
                {
                    foreach (var c in contactObject.ContactList)
                    {
                        c.Id = -1;
                        c.ActiveTransferId = null;
                        c.ContactObjectId = contactObject.Id;
                        c.ContactObject = contactObject;
                        // The Contact2KOG link's ContactId takes c.Id, which was set to -1 just
                        // above. Its Contact reference is nulled and then set to c.
                        if (c.IsContact2KOGSet())
                        {
                            c.Contact2KOG.Id = -1;
                            c.Contact2KOG.ActiveTransferId = null;
                            c.Contact2KOG.Contact = null;
                            c.Contact2KOG.ContactId = c.Id;
                            c.Contact2KOG.Contact = c;
                        }
                    }
                }
            }
            // Courses and specialities are emptied for a fresh copy, but kept and re-pointed at
            // this person after a deletion.
            if (IsCoursesListSet())
            {
                if (!afterDeletion)
                {
                    coursesList.Clear();
                }
                else
                {
                    foreach (var bisc in coursesList)
                    {
                        bisc.Id = -1;
                        bisc.ActiveTransferId = null;
                        bisc.BsisPersonId = this.Id;
                        bisc.BsisPerson = this;
                    }
                }
            }
            if (IsSpecialityListSet())
            {
                if (!afterDeletion)
                {
                    specialityList.Clear();
                }
                else
                {
                    foreach (var bisp in specialityList)
                    {
                        bisp.Id = -1;
                        bisp.ActiveTransferId = null;
                        bisp.BsisPersonId = this.Id;
                        bisp.BsisPerson = this;
                    }
                }
            }
            // Language links are kept and re-pointed in both modes, as are the management,
            // crew-unit and vehicle-crew links below.
            if (IsLanguageListSet())
            {
                foreach (var bspl in languageList)
                {
                    bspl.Id = -1;
                    bspl.ActiveTransferId = null;
                    bspl.BsisPersonId = this.Id;
                    bspl.BsisPerson = this;
                }
            }
            // These links point back through BsisId rather than BsisPersonId.
            if (IsBsisOUManagementListSet())
            {
                foreach (var bou in bsisOUManagementList)
                {
                    bou.Id = -1;
                    bou.ActiveTransferId = null;
                    bou.BsisId = this.Id;
                    bou.BsisPerson = this;
                }
            }
            if (IsBsisOUCrewListSet())
            {
                foreach (var bou in bsisOUCrewList)
                {
                    bou.Id = -1;
                    bou.ActiveTransferId = null;
                    bou.BsisId = this.Id;
                    bou.BsisPerson = this;
                }
            }
            // After this block ResetClonedId is done: ManagementOUList, CrewOUList and
            // CrewVehicleList are left exactly as they were.
            if (IsBsisVehicleCrewListSet())
            {
                foreach (var bvc in bsisVehicleCrewList)
                {
                    bvc.Id = -1;
                    bvc.ActiveTransferId = null;
                    bvc.BsisPersonId = this.Id;
                    bvc.BsisPerson = this;
                }
            }
        }

        /// <summary>
        /// Sklonuj obiekt.
        /// </summary>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            // Builds a new person and copies the base BSIS state through InternalCloneBSIS. It
            // then copies every scalar field directly, bypassing the setters, so SetChanged is not
            // called on the copy.
            BSISPerson bsisPerson = new BSISPerson();
            InternalCloneBSIS(bsisPerson, readOnly);

            bsisPerson.employmentNominator = employmentNominator;
            bsisPerson.employmentDenominator = employmentDenominator;
            bsisPerson.description = description;
            bsisPerson.transport = transport;
            bsisPerson.employmentStart = employmentStart;
            bsisPerson.employmentEnd = employmentEnd;
            bsisPerson.birthDate = birthDate;
            bsisPerson.birthPlace = birthPlace;
            bsisPerson.fatherName = fatherName;
            bsisPerson.bloodTypeId = bloodTypeId;
            bsisPerson.cardNumber = cardNumber;
            bsisPerson.occupationId = occupationId;
            bsisPerson.fireFighterFunctionId = fireFighterFunctionId;
            bsisPerson.date05 = date05;
            bsisPerson.cadre = cadre;
            bsisPerson.cadreUserId = cadreUserId;
            bsisPerson.department = department;
            bsisPerson.workerUserId = workerUserId;
            bsisPerson.latitude = latitude;
            bsisPerson.longitude = longitude;
            bsisPerson.workingShift = workingShift;

            // Only loaded parts are cloned. An unloaded part stays null on the copy, so the copy
            // loads it through its own lazy getter when first read.
            if (IsContactObjectSet())
            {
                // The back-reference is cleared while cloning, so the child's Clone sees null
                // instead of this person. The copy is then pointed at the new person, and the
                // original link is restored afterwards. Every child list below repeats this swap.
                contactObject.BsisPerson = null;
                // readOnly chooses CloneReadOnly over Clone, and the same choice is applied to
                // every child below.
                if (readOnly)
                {
                    ContactObject cont = (ContactObject)contactObject.CloneReadOnly();
                    cont.BsisPerson = bsisPerson;
                    bsisPerson.contactObject = cont;
                }
                else
                {
                    ContactObject cont = (ContactObject)contactObject.Clone();
                    cont.BsisPerson = bsisPerson;
                    bsisPerson.contactObject = cont;
                }
                contactObject.BsisPerson = this;
            }

            // Each list on the copy is a new List, so adding to or removing from it leaves this
            // person's list unchanged, while each entry is a separate clone.
            if (IsCoursesListSet())
            {
                bsisPerson.coursesList = new List<BSISPersonCourses>();
                foreach (BSISPersonCourses cour in coursesList)
                {
                    cour.BsisPerson = null;
                    if (readOnly)
                    {
                        BSISPersonCourses courses = (BSISPersonCourses)cour.CloneReadOnly();
                        courses.BsisPerson = bsisPerson;
                        bsisPerson.coursesList.Add(courses);
                    }
                    else
                    {
                        BSISPersonCourses courses = (BSISPersonCourses)cour.Clone();
                        courses.BsisPerson = bsisPerson;
                        bsisPerson.coursesList.Add(courses);
                    }
                    cour.BsisPerson = this;
                }
            }

            if (IsSpecialityListSet())
            {
                bsisPerson.specialityList = new List<BSISPersonSpeciality>();
                foreach (BSISPersonSpeciality spec in specialityList)
                {
                    spec.BsisPerson = null;
                    if (readOnly)
                    {
                        BSISPersonSpeciality speciality = (BSISPersonSpeciality)spec.CloneReadOnly();
                        speciality.BsisPerson = bsisPerson;
                        bsisPerson.specialityList.Add(speciality);
                    }
                    else
                    {
                        BSISPersonSpeciality speciality = (BSISPersonSpeciality)spec.Clone();
                        speciality.BsisPerson = bsisPerson;
                        bsisPerson.specialityList.Add(speciality);
                    }
                    spec.BsisPerson = this;
                }
            }
            if (IsLanguageListSet())
            {
                bsisPerson.languageList = new List<BSISPersonLanguage>();
                foreach (BSISPersonLanguage bspl in languageList)
                {
                    bspl.BsisPerson = null;
                    if (readOnly)
                    {
                        BSISPersonLanguage language = (BSISPersonLanguage)bspl.CloneReadOnly();
                        language.BsisPerson = bsisPerson;
                        bsisPerson.languageList.Add(language);
                    }
                    else
                    {
                        BSISPersonLanguage language = (BSISPersonLanguage)bspl.Clone();
                        language.BsisPerson = bsisPerson;
                        bsisPerson.languageList.Add(language);
                    }
                    bspl.BsisPerson = this;
                }
            }

            if (IsBsisOUManagementListSet())
            {
                bsisPerson.bsisOUManagementList = new List<BSISOrganizationUnitManagement>();
                foreach (BSISOrganizationUnitManagement bou in bsisOUManagementList)
                {
                    bou.BsisPerson = null;
                    if (readOnly)
                    {
                        BSISOrganizationUnitManagement bsisOUM = (BSISOrganizationUnitManagement)bou.CloneReadOnly();
                        bsisOUM.BsisPerson = bsisPerson;
                        bsisPerson.bsisOUManagementList.Add(bsisOUM);
                    }
                    else
                    {
                        BSISOrganizationUnitManagement bsisOUM = (BSISOrganizationUnitManagement)bou.Clone();
                        bsisOUM.BsisPerson = bsisPerson;
                        bsisPerson.bsisOUManagementList.Add(bsisOUM);
                    }
                    bou.BsisPerson = this;
                }
            }

            if (IsBsisOUCrewListSet())
            {
                bsisPerson.bsisOUCrewList = new List<BSISOrganizationUnitCrew>();
                foreach (BSISOrganizationUnitCrew bou in bsisOUCrewList)
                {
                    bou.BsisPerson = null;
                    if (readOnly)
                    {
                        BSISOrganizationUnitCrew bsisOUC = (BSISOrganizationUnitCrew)bou.CloneReadOnly();
                        bsisOUC.BsisPerson = bsisPerson;
                        bsisPerson.bsisOUCrewList.Add(bsisOUC);
                    }
                    else
                    {
                        BSISOrganizationUnitCrew bsisOUC = (BSISOrganizationUnitCrew)bou.Clone();
                        bsisOUC.BsisPerson = bsisPerson;
                        bsisPerson.bsisOUCrewList.Add(bsisOUC);
                    }
                    bou.BsisPerson = this;
                }
            }

            if (IsBsisVehicleCrewListSet())
            {
                bsisPerson.bsisVehicleCrewList = new List<BSISVehicleCrew>();
                foreach (BSISVehicleCrew bvc in bsisVehicleCrewList)
                {
                    bvc.BsisPerson = null;
                    if (readOnly)
                    {
                        BSISVehicleCrew bsisVC = (BSISVehicleCrew)bvc.CloneReadOnly();
                        bsisVC.BsisPerson = bsisPerson;
                        bsisPerson.bsisVehicleCrewList.Add(bsisVC);
                    }
                    else
                    {
                        BSISVehicleCrew bsisVC = (BSISVehicleCrew)bvc.Clone();
                        bsisVC.BsisPerson = bsisPerson;
                        bsisPerson.bsisVehicleCrewList.Add(bsisVC);
                    }
                    bvc.BsisPerson = this;
                }
            }
            // Vehicles are cloned without any back-reference swap, and ManagementOUList and
            // CrewOUList are not copied at all.
            if (IsCrewVehicleListSet())
            {
                bsisPerson.crewVehicleList = new List<BSISVehicle>();
                foreach (BSISVehicle bv in crewVehicleList)
                {
                    if (readOnly)
                    {
                        bsisPerson.crewVehicleList.Add((BSISVehicle)bv.CloneReadOnly());
                    }
                    else
                    {
                        bsisPerson.crewVehicleList.Add((BSISVehicle)bv.Clone());
                    }
                }
            }
            return bsisPerson;
        }
        #endregion
    }
}
