using System;


namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Uzupełnienie informacji podstawowych dla OSP
    /// </summary>
    public class OrganizationUnitPSP : Obvetor.ObraTix.Model.Abstract.StandardPersistentEntity
    {
        #region pola

        /// <summary>
        /// Key of the OrganizationUnit these records extend; the OU property resolves it through
        /// the OU dictionary on every read and caches no object here.
        /// </summary>
        private long ouId;
        private string category;
        private string cryptonym;
        private string rctcssChannel;
        private double protectedArea;
        private int protectedCitizens;
        private int ospMemberCount;
        private int ospCommanderCount;
        private int ospChiefCount;
        private int ospFiremanCount;
        private int ospEngineTrainedCount;
        private int ospOtherCoursesCount;
        private int ospMedicalTrainingCount;
        private bool ospPhone;
        private bool ospHeating;
        private bool ospDsp;
        /// <summary>
        /// Nullable, so a unit without an alerting code stores null rather than zero; OspDsp is a
        /// separate flag and the code does not tie the two together.
        /// </summary>
        private long? ospDspCode;
        private long? ospDspTestCode;
        private string ospDspPager;
        private bool ospAlarm;
        private int ospPagerCount;
        private bool ospRadio;
        private int ospOvernightCount;
        private int ospLivingRoomCount;
        private int ospBetweenCount;
        private int ospBetweenInplaceCount;
        private int ospDriversCount;
        private string zspEntityName;
        private DateTime? zspFirstAcceptDate;
        private string zspFirstAcceptEntityName;
        private DateTime? zspFirstRegulationsDate;
        private DateTime? zspLastAcceptDate;
        private string zspLastAcceptEntityName;
        private DateTime? zspLastRegulationsDate;
        /// <summary>
        /// Id of a generic dictionary value; the ShiftSystem property turns it into the dictionary
        /// entry and returns null when no id is set.
        /// </summary>
        private long? shiftSystemId;
        private DateTime? ospKsrgSince;
        private string ospKsrgDocument;
        /// <summary>
        /// Nullable, so "no recipient chosen" is kept apart from every value of the
        /// MsgDirectRecipient enum.
        /// </summary>
        private MsgDirectRecipient? msgDirectRecipient;
        /// <summary>
        /// Id of the unit messages are redirected to; MsgRedirectToOu looks it up on each read and
        /// returns null when no id is set.
        /// </summary>
        private long? msgRedirectToOuId;

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        private short? exSn1;
        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        private short? exSn2;
        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        private long? exN1;
        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        private long? exN2;
        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        private string exS1;
        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        private string exS2;

        #endregion

        #region Właściwości

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        public Int16? ExSn1
        {
            get { return this.exSn1; }
            set
            {
                // SetChanged receives the old value before the field is overwritten, so change
                // tracking can compare it with the new one; swapping these two lines would make it
                // compare the new value with itself.
                this.SetChanged(this.exSn1, value);
                this.exSn1 = value;
            }
        }

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        public Int16? ExSn2
        {
            get { return this.exSn2; }
            set
            {
                this.SetChanged(this.exSn2, value);
                this.exSn2 = value;
            }
        }

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        public long? ExN1
        {
            get { return this.exN1; }
            set
            {
                this.SetChanged(this.exN1, value);
                this.exN1 = value;
            }
        }

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        public long? ExN2
        {
            get { return this.exN2; }
            set
            {
                this.SetChanged(this.exN2, value);
                this.exN2 = value;
            }
        }

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        public string ExS1
        {
            get { return this.exS1; }
            set
            {
                this.SetChanged(this.exS1, value);
                this.exS1 = value;
            }
        }

        /// <summary>
        /// Pole rezerwowe, utworzone dla optymalizacji widoku VIEW_VSW_OU_FULL_STATS
        /// </summary>
        public string ExS2
        {
            get { return this.exS2; }
            set
            {
                this.SetChanged(this.exS2, value);
                this.exS2 = value;
            }
        }

        /// <summary>
        /// Identyfikator JRG (OrganizationUnit), do której przesyłano by wiadomość
        /// </summary>
        public long? MsgRedirectToOuId
        {
            get { return this.msgRedirectToOuId; }
            set
            {
                this.SetChanged(this.msgRedirectToOuId, value);
                this.msgRedirectToOuId = value;
            }
        }

        /// <summary>
        /// Jednostka, do której przesyłano by wiadomość, do której kierowana jest ta wiadomość
        /// </summary>
        public OrganizationUnit MsgRedirectToOu
        {
            get
            {
                // Without an id there is nothing to look up, so the lookup is skipped and null
                // returned.
                if (this.msgRedirectToOuId.HasValue)
                {
                    // Looked up on every access and never cached, so a changed MsgRedirectToOuId
                    // takes effect on the next read.
                    return DataFramework.OUDictionaryFramework.GetOUById(this.msgRedirectToOuId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Czy wiadomość do tej jednostki ma być kierowana do KPPSP czy KM PSP
        /// </summary>
        public MsgDirectRecipient? MsgDirectRecipient
        {
            get { return this.msgDirectRecipient; }
            set
            {
                this.SetChanged(this.msgDirectRecipient, value);
                this.msgDirectRecipient = value;
            }
        }

        /// <summary>
        /// Identyfikator OrganizationUnit, którego uzupełnieniem danymi jest ten obiekt
        /// </summary>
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
        /// Kategoria OSP
        /// </summary>
        /// <remarks>
        /// ID
        /// </remarks>
        public string Category
        {
            get { return this.category; }
            set
            {
                this.SetChanged(this.category, value);
                this.category = value;
            }
        }

        /// <summary>
        /// Kryptonim OSP
        /// </summary>
        public string Cryptonym
        {
            get { return this.cryptonym; }
            set
            {
                this.SetChanged(this.cryptonym, value);
                this.cryptonym = value;
            }
        }

        /// <summary>
        /// Kanał RCTCSS OSP
        /// </summary>
        public string RctcssChannel
        {
            get { return this.rctcssChannel; }
            set
            {
                this.SetChanged(this.rctcssChannel, value);
                this.rctcssChannel = value;
            }
        }

        /// <summary>
        /// Obszar chroniony OSP [m^2]
        /// </summary>
        public double ProtectedArea
        {
            get { return this.protectedArea; }
            set
            {
                this.SetChanged(this.protectedArea, value);
                this.protectedArea = value;
            }
        }

        /// <summary>
        /// Liczba mieszkańców w obszarze chronionym OSP
        /// </summary>
        public int ProtectedCitizens
        {
            get { return this.protectedCitizens; }
            set
            {
                this.SetChanged(this.protectedCitizens, value);
                this.protectedCitizens = value;
            }
        }

        /// <summary>
        /// Ilość OSP
        /// </summary>
        public int OspMemberCount
        {
            get { return this.ospMemberCount; }
            set
            {
                this.SetChanged(this.ospMemberCount, value);
                this.ospMemberCount = value;
            }
        }

        /// <summary>
        /// Ilość dowódców wg stanu OSP
        /// </summary>
        public int OspCommanderCount
        {
            get { return this.ospCommanderCount; }
            set
            {
                this.SetChanged(this.ospCommanderCount, value);
                this.ospCommanderCount = value;
            }
        }

        /// <summary>
        /// Ilość naczelnikow wg stanu OSP
        /// </summary>
        public int OspChiefCount
        {
            get { return this.ospChiefCount; }
            set
            {
                this.SetChanged(this.ospChiefCount, value);
                this.ospChiefCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków wg stanu OSP
        /// </summary>
        public int OspFiremanCount
        {
            get { return this.ospFiremanCount; }
            set
            {
                this.SetChanged(this.ospFiremanCount, value);
                this.ospFiremanCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków po kursie pożarniczym, upoważniającym do kierowania CRD (pojazdem specjalnym)
        /// </summary>
        public int OspEngineTrainedCount
        {
            get { return this.ospEngineTrainedCount; }
            set
            {
                this.SetChanged(this.ospEngineTrainedCount, value);
                this.ospEngineTrainedCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków po innych kursach specjalistycznych
        /// </summary>
        public int OspOtherCoursesCount
        {
            get { return this.ospOtherCoursesCount; }
            set
            {
                this.SetChanged(this.ospOtherCoursesCount, value);
                this.ospOtherCoursesCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków po kursach z medycyny ratunkowej
        /// </summary>
        public int OspMedicalTrainingCount
        {
            get { return this.ospMedicalTrainingCount; }
            set
            {
                this.SetChanged(this.ospMedicalTrainingCount, value);
                this.ospMedicalTrainingCount = value;
            }
        }

        /// <summary>
        /// Czy OSP posiada telefon
        /// </summary>
        public bool OspPhone
        {
            get { return this.ospPhone; }
            set
            {
                this.SetChanged(this.ospPhone, value);
                this.ospPhone = value;
            }
        }

        /// <summary>
        /// Czy OSP ogrzewa garaż
        /// </summary>
        public bool OspHeating
        {
            get { return this.ospHeating; }
            set
            {
                this.SetChanged(this.ospHeating, value);
                this.ospHeating = value;
            }
        }

        /// <summary>
        /// OSP posiadające DSP współpracuje się z JRG-PSP
        /// </summary>
        public bool OspDsp
        {
            get { return this.ospDsp; }
            set
            {
                this.SetChanged(this.ospDsp, value);
                this.ospDsp = value;
            }
        }

        /// <summary>
        /// Kod DSP OSP
        /// </summary>
        public long? OspDspCode
        {
            get { return this.ospDspCode; }
            set
            {
                this.SetChanged(this.ospDspCode, value);
                this.ospDspCode = value;
            }
        }

        /// <summary>
        /// Kod TestDSP OSP
        /// </summary>
        public long? OspDspTestCode
        {
            get { return this.ospDspTestCode; }
            set
            {
                this.SetChanged(this.ospDspTestCode, value);
                this.ospDspTestCode = value;
            }
        }

        /// <summary>
        /// Nr pagera dla kodu DSP
        /// </summary>
        public string OspDspPager
        {
            get { return this.ospDspPager; }
            set
            {
                this.SetChanged(this.ospDspPager, value);
                this.ospDspPager = value;
            }
        }

        /// <summary>
        /// Czy OSP ma alarm
        /// </summary>
        public bool OspAlarm
        {
            get { return this.ospAlarm; }
            set
            {
                this.SetChanged(this.ospAlarm, value);
                this.ospAlarm = value;
            }
        }

        /// <summary>
        /// Ilość posiadanych pagerów
        /// </summary>
        public int OspPagerCount
        {
            get { return this.ospPagerCount; }
            set
            {
                this.SetChanged(this.ospPagerCount, value);
                this.ospPagerCount = value;
            }
        }

        /// <summary>
        /// Czy OSP posiada krótkofalówki
        /// </summary>
        public bool OspRadio
        {
            get { return this.ospRadio; }
            set
            {
                this.SetChanged(this.ospRadio, value);
                this.ospRadio = value;
            }
        }

        /// <summary>
        /// Ilość strażaków w systemie samoobsługowym nocą
        /// </summary>
        public int OspOvernightCount
        {
            get { return this.ospOvernightCount; }
            set
            {
                this.SetChanged(this.ospOvernightCount, value);
                this.ospOvernightCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków w systemie samoobsługowym w remizie przez dobę
        /// </summary>
        public int OspLivingRoomCount
        {
            get { return this.ospLivingRoomCount; }
            set
            {
                this.SetChanged(this.ospLivingRoomCount, value);
                this.ospLivingRoomCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków w systemie samoobsługowym w domu przez dobę
        /// </summary>
        public int OspBetweenCount
        {
            get { return this.ospBetweenCount; }
            set
            {
                this.SetChanged(this.ospBetweenCount, value);
                this.ospBetweenCount = value;
            }
        }

        /// <summary>
        /// Ilość strażaków w systemie samoobsługowym w domu w wyznaczonym czasie
        /// </summary>
        public int OspBetweenInplaceCount
        {
            get { return this.ospBetweenInplaceCount; }
            set
            {
                this.SetChanged(this.ospBetweenInplaceCount, value);
                this.ospBetweenInplaceCount = value;
            }
        }

        /// <summary>
        /// Ilość kierowców w zespole OSP
        /// </summary>
        public int OspDriversCount
        {
            get { return this.ospDriversCount; }
            set
            {
                this.SetChanged(this.ospDriversCount, value);
                this.ospDriversCount = value;
            }
        }

        /// <summary>
        /// ZSP: Pełna nazwa jednostki
        /// </summary>
        public string ZspEntityName
        {
            get { return this.zspEntityName; }
            set
            {
                this.SetChanged(this.zspEntityName, value);
                this.zspEntityName = value;
            }
        }

        /// <summary>
        /// ZSP: Data pierwszego przejęcia bojowego
        /// </summary>
        public DateTime? ZspFirstAcceptDate
        {
            get { return this.zspFirstAcceptDate; }
            set
            {
                this.SetChanged(this.zspFirstAcceptDate, value);
                this.zspFirstAcceptDate = value;
            }
        }

        /// <summary>
        /// ZSP: Pełna nazwa jednostki odbierającej jednostkę przy pierwszym przejęciu bojowym
        /// </summary>
        public string ZspFirstAcceptEntityName
        {
            get { return this.zspFirstAcceptEntityName; }
            set
            {
                this.SetChanged(this.zspFirstAcceptEntityName, value);
                this.zspFirstAcceptEntityName = value;
            }
        }

        /// <summary>
        /// ZSP: Data pierwszego zatwierdzenia komendanta JRG o spełnianiu wymagań WTBM
        /// </summary>
        public DateTime? ZspFirstRegulationsDate
        {
            get { return this.zspFirstRegulationsDate; }
            set
            {
                this.SetChanged(this.zspFirstRegulationsDate, value);
                this.zspFirstRegulationsDate = value;
            }
        }

        /// <summary>
        /// ZSP: Data ostatniego przejęcia bojowego
        /// </summary>
        public DateTime? ZspLastAcceptDate
        {
            get { return this.zspLastAcceptDate; }
            set
            {
                this.SetChanged(this.zspLastAcceptDate, value);
                this.zspLastAcceptDate = value;
            }
        }

        /// <summary>
        /// ZSP: Pełna nazwa jednostki odbierającej jednostkę przy ostatnim przejęciu bojowym
        /// </summary>
        public string ZspLastAcceptEntityName
        {
            get { return this.zspLastAcceptEntityName; }
            set
            {
                this.SetChanged(this.zspLastAcceptEntityName, value);
                this.zspLastAcceptEntityName = value;
            }
        }

        /// <summary>
        /// ZSP: Data ostatniego zatwierdzenia komendanta JRG o spełnianiu wymagań WTBM
        /// </summary>
        public DateTime? ZspLastRegulationsDate
        {
            get { return this.zspLastRegulationsDate; }
            set
            {
                this.SetChanged(this.zspLastRegulationsDate, value);
                this.zspLastRegulationsDate = value;
            }
        }

        /// <summary>
        /// Słownik: Dodatkowe parametry układania dyżurów w OSP
        /// </summary>
        public long? ShiftSystemId
        {
            get { return this.shiftSystemId; }
            set
            {
                this.SetChanged(this.shiftSystemId, value);
                this.shiftSystemId = value;
            }
        }

        /// <summary>
        /// Słownik: Dodatkowe parametry układania dyżurów w OSP
        /// </summary>
        public Obvetor.ObraTix.Model.Abstract.Dictionaries.AbstractSimpleDictionaryValue ShiftSystem
        {
            get
            {
                // Null id means no shift system is chosen; the dictionary is only asked when an id
                // exists.
                if (this.shiftSystemId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById(this.shiftSystemId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Data wpisu do rejestru KSRG
        /// </summary>
        public DateTime? OspKsrgSince
        {
            get { return this.ospKsrgSince; }
            set
            {
                this.SetChanged(this.ospKsrgSince, value);
                this.ospKsrgSince = value;
            }
        }

        /// <summary>
        /// Dokument rejestracji w KSRG
        /// </summary>
        public string OspKsrgDocument
        {
            get { return this.ospKsrgDocument; }
            set
            {
                this.SetChanged(this.ospKsrgDocument, value);
                this.ospKsrgDocument = value;
            }
        }

        /// <summary>
        /// OrganizationUnit, którego uzupełnieniem danymi jest ten obiekt
        /// </summary>
        public OrganizationUnit OU
        {
            // Not cached and not guarded: every read asks the OU dictionary for ouId, including
            // the default zero of a new object.
            get { return DataFramework.OUDictionaryFramework.GetOUById(this.ouId); }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Name of the database table backing this entity; persistence code above this class relies
        /// on it.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_OU_PSP";
        }

        /// <summary>
        /// Builds a copy field by field and sets the backing fields directly, so the copy does not
        /// record these assignments through SetChanged; a field added to the class must be added
        /// here too or clones lose it.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            OrganizationUnitPSP obj = new OrganizationUnitPSP();
            // Base entity state, including the read-only mode, is copied first, before the own
            // fields.
            this.CloneEntity(obj, readOnly);
            obj.ouId = this.ouId;
            obj.category = this.category;
            obj.cryptonym = this.cryptonym;
            obj.rctcssChannel = this.rctcssChannel;
            obj.protectedArea = this.protectedArea;
            obj.protectedCitizens = this.protectedCitizens;
            obj.ospMemberCount = this.ospMemberCount;
            obj.ospCommanderCount = this.ospCommanderCount;
            obj.ospChiefCount = this.ospChiefCount;
            obj.ospFiremanCount = this.ospFiremanCount;
            obj.ospEngineTrainedCount = this.ospEngineTrainedCount;
            obj.ospMedicalTrainingCount = this.ospMedicalTrainingCount;
            obj.ospOtherCoursesCount = this.ospOtherCoursesCount;
            obj.ospPhone = this.ospPhone;
            obj.ospHeating = this.ospHeating;
            obj.ospDsp = this.ospDsp;
            obj.ospDspCode = this.ospDspCode;
            obj.ospDspTestCode = this.ospDspTestCode;
            obj.ospDspPager = this.ospDspPager;
            obj.ospAlarm = this.ospAlarm;
            obj.ospPagerCount = this.ospPagerCount;
            obj.ospRadio = this.ospRadio;
            obj.ospOvernightCount = this.ospOvernightCount;
            obj.ospLivingRoomCount = this.ospLivingRoomCount;
            obj.ospBetweenCount = this.ospBetweenCount;
            obj.ospBetweenInplaceCount = this.ospBetweenInplaceCount;
            obj.ospDriversCount = this.ospDriversCount;
            obj.zspEntityName = this.zspEntityName;
            obj.zspFirstAcceptDate = this.zspFirstAcceptDate;
            obj.zspFirstAcceptEntityName = this.zspFirstAcceptEntityName;
            obj.zspFirstRegulationsDate = this.zspFirstRegulationsDate;
            obj.zspLastAcceptDate = this.zspLastAcceptDate;
            obj.zspLastAcceptEntityName = this.zspLastAcceptEntityName;
            obj.zspLastRegulationsDate = this.zspLastRegulationsDate;
            obj.shiftSystemId = this.shiftSystemId;
            obj.ospKsrgSince = this.ospKsrgSince;
            obj.ospKsrgDocument = this.ospKsrgDocument;

            // Message routing values are copied as plain values; the redirect unit itself is
            // looked up again on the copy.
            obj.msgDirectRecipient = this.msgDirectRecipient;
            obj.msgRedirectToOuId = this.msgRedirectToOuId;

            // The reserve view fields are copied as well, so a clone keeps them.
            obj.exN1 = this.exN1;
            obj.exN2 = this.exN2;
            obj.exS1 = this.exS1;
            obj.exS2 = this.exS2;
            obj.exSn1 = this.exSn1;
            obj.exSn2 = this.exSn2;

            return obj;
        }

        #endregion
    }
}
