using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.IO;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
    /// <summary>
    /// This class serves both binary serialization, through [Serializable], and XmlSerializer.
    /// Fields that are not set in a constructor keep their type defaults: counts are 0, and the
    /// place, object, layout and chart strings are null. No code here keeps a total equal to its
    /// parts. For example, FiresCount is stored on its own, apart from the small, medium, big and
    /// very big counts, so callers must fill totals and breakdowns consistently.
    /// </summary>
    [Serializable]
    public class BigDailyInfoData
    {
        private DateTime day;
        /// <summary>
        /// Nothing here limits this or the other counts to non-negative values.
        /// </summary>
        private int incidentsCount;

        private int deadCount;
        private int deadRescuersCount;
        private int deadOthersCount;
        private int deadInFireCount;
        private int deadInMzCount;

        private int injuredRescuersCount;
        private int injuredRescuersInFireCount;
        private int injuredRescuersInMzCount;

        private int vehiclesCount;
        private int firemenCount;

        private int firesCount;
        private int smallFiresCount;
        private int mediumFiresCount;
        private int bigFiresCount;
        private int veryBigFiresCount;
        private string bigFiresPlace;
        private string bigFiresObject;
        private string veryBigFiresPlace;
        private string veryBigFiresObject;

        private int mzCount;
        private int smallMzCount;
        private int localMzCount;
        private int mediumMzCount;
        private int bigMzCount;
        private int disasterMzCount;
        private string bigMzPlace;
        private string bigMzObject;
        private string disasterMzPlace;
        private string disasterMzObject;

        private int falseAlarmsCount;
        private int falseAlarmsGoodFaithCount;
        private int falseAlarmsMaliciousCount;
        private int falseAlarmsInstallationCount;

        /// <summary>
        /// This value is set to 1 January of the report year only by the dated constructor; the
        /// parameterless one leaves it at DateTime.MinValue.
        /// </summary>
        private DateTime chartDateStart;
        private string firesChartLayout;
        /// <summary>
        /// Each chart is a list of date and value pairs. Nothing here sorts, deduplicates or
        /// restricts them to a year, so order and duplicates are whatever the filler supplied.
        /// </summary>
        private List<ChartData> firesChart;
        private List<ChartData> firesChartPrevYear;
        private string mzChartLayout;
        private List<ChartData> mzChart;
        private List<ChartData> mzChartPrevYear;
        private string rescuersChartLayout;
        private List<ChartData> rescuersChart;
        private List<ChartData> rescuersChartPrevYear;
        private bool firesVisible;
        private string firesDescription;
        /// <summary>
        /// The public Image properties are the ones marked XmlIgnore for XmlSerializer. Their
        /// pictures travel through the byte-array properties at the end of the class.
        /// </summary>
        [XmlIgnore]
        private Image firesImage1;
        [XmlIgnore]
        private Image firesImage2;
        private bool mzVisible;
        private string mzDescription;
        [XmlIgnore]
        private Image mzImage1;
        [XmlIgnore]
        private Image mzImage2;

        /// <summary>
        /// This flag controls whether the road-accident counts below are shown. It is independent
        /// of the section's visibility flag.
        /// </summary>
        private bool kgpCountHidden;
        private int kgpRoadAccidentsCount;
        private int kgpDeadCount;
        private int kgpInjured;

        private bool kgpVisible;
        private string kgpData;

        private bool kgsgVisible;
        private string kgsgData;

        private bool sarVisible;
        private string sarData;

        private bool glwVisible;
        private string glwData;

        private bool paaVisible;
        private string paaData;

        private bool coasVisible;
        private string coasData;

        private string imgwWisla;
        private string imgwOdra;
        private string imgwPrzymorze;

        private DateTime meteoDateFrom;
        private DateTime meteoDateTo;
        private string meteoData;
        private DateTime meteoApproxDateFrom;
        private DateTime meteoApproxDateTo;
        private string meteoApproxData;

        private bool roadTransportVisible;
        private string roadTransportData;
        private bool railwayTransportVisible;
        private string railwayTransportData;
        private bool airTransportVisible;
        private string airTransportData;

        private bool wzkuwVisible;
        private string wzkuwData;

        private bool forestFiresVisible;
        private DateTime forestFiresDate;
        private DateTime forestFiresPredictionDate;
        [XmlIgnore]
        private Image forestFireImage1;
        [XmlIgnore]
        private Image forestFireImage2;

        private string internationalPointsData;

        private List<OptionalPointData> optionalPoints; 

        private string creatorFunction;
        private string creator;

        /// <summary>
        /// One point of a yearly chart. It is public and nested, with a public parameterless
        /// constructor, because XmlSerializer must create it when reading the chart lists.
        /// </summary>
        public class ChartData
        {
            private DateTime date;
            private int value;

            /// <summary>
            /// This constructor is required by XmlSerializer; the point starts at DateTime.MinValue
            /// with value 0.
            /// </summary>
            public ChartData()
            {
            }

            public ChartData(DateTime date, int value)
            {
                this.date = date;
                this.value = value;
            }

            public DateTime Date
            {
                get { return date; }
                set { date = value; }
            }

            public int Value
            {
                // The "this." prefix separates the field from the setter's implicit value
                // parameter, which has the same name.
                get { return this.value; }
                set { this.value = value; }
            }
        }

        /// <summary>
        /// Reprezentuje opcjonalny punkt.
        /// </summary>
        public class OptionalPointData
        {
            /// <summary>
            /// Nazwa - wyświetlana w dokumencie.
            /// </summary>
            private string name;

            /// <summary>
            /// Wprowadzone dane.
            /// </summary>
            private string data;

            /// <summary>
            /// This constructor is required by XmlSerializer; name and data start as null.
            /// </summary>
            public OptionalPointData() { }
            /// <summary>
            /// Both arguments are stored as given, including null or empty strings.
            /// </summary>
            public OptionalPointData(string name, string data) 
            {
                this.name = name;
                this.data = data;
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string Data
            {
                get { return data; }
                set { data = value; }
            }
        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public BigDailyInfoData()
        {            
            // XmlSerializer needs this public parameterless constructor. It runs before stored
            // values are read in, so any element missing from the XML keeps the default set here.
            // The dates stay at DateTime.MinValue (0001-01-01), not at a report day. The defaults
            // here must be kept in step with the dated constructor, which repeats them.
            day = new DateTime();
            chartDateStart = new DateTime();            
            // Every list starts empty, not null, so code that enumerates a freshly built or
            // deserialized report never meets null. Only an explicit assignment through a setter
            // can make a list null.
            firesChart = new List<ChartData>();
            firesChartPrevYear = new List<ChartData>();
            mzChart = new List<ChartData>();
            mzChartPrevYear = new List<ChartData>();
            rescuersChart = new List<ChartData>();
            rescuersChartPrevYear = new List<ChartData>();
            // Most sections start visible with placeholder text, so a report that nobody edits
            // still prints every standard section.
            firesVisible = true;
            firesDescription = "Brak charakterystycznych zdarzeń.";
            firesImage1 = null;
            firesImage2 = null;
            mzVisible = true;
            mzDescription = "Brak charakterystycznych zdarzeń.";
            mzImage1 = null;
            mzImage2 = null;
            kgpCountHidden = false;
            // This section is the one partner section that starts hidden; the others start
            // visible.
            kgpVisible = false;
            kgpData = "Brak.";
            kgsgVisible = true;
            kgsgData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            sarVisible = true;
            sarData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            glwVisible = true;
            glwData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            paaVisible = true;
            paaData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            coasVisible = true;
            coasData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            imgwWisla = "Brak danych.";
            imgwOdra = "Brak danych.";
            imgwPrzymorze = "Brak danych.";
            meteoDateFrom = new DateTime();
            meteoDateTo = new DateTime();
            meteoData = "Brak danych.";
            meteoApproxDateFrom = new DateTime();
            meteoApproxDateTo = new DateTime();
            meteoApproxData = "Brak danych.";
            roadTransportVisible = true;
            roadTransportData = "Nie odnotowano utrudnień.";
            railwayTransportVisible = true;
            railwayTransportData = "Nie odnotowano utrudnień.";
            airTransportVisible = true;
            airTransportData = "Nie odnotowano utrudnień.";
            wzkuwVisible = true;
            wzkuwData = "Nie odnotowano zagrożeń.";
            forestFiresVisible = true;
            forestFiresDate = new DateTime();
            forestFiresPredictionDate = new DateTime();
            forestFireImage1 = null;
            forestFireImage2 = null;
            internationalPointsData = "Nie odnotowano.";
            creatorFunction = "Dyżurny Operacyjny Kraju";
            // The author's name starts empty rather than null, while the function has a fixed
            // default.
            creator = string.Empty;
            // Optional points start as an empty list, so a report without them renders no extra
            // points.
            optionalPoints = new List<OptionalPointData>();
        }

        /// <summary>
        /// Konstruktor klasy dla podanego dnia raportu.
        /// </summary>
        /// <param name="report4Day">Dzień raportu.</param>
        public BigDailyInfoData(DateTime report4Day)
        {           
            // Only the date part of the day is kept, so every date derived below falls at
            // midnight. For example, 2015-03-10 14:30 becomes 2015-03-10 00:00. Because of this,
            // the report day, the meteo ranges and the forest-fire dates compare equal when they
            // fall on the same calendar day.
            report4Day = report4Day.Date;

            day = report4Day;
            // Charts start on 1 January of the report's year. A report for 2015-03-10 gives
            // 2015-01-01 00:00 with Local kind. The kind is set explicitly, whereas the Date value
            // above keeps whatever kind the caller passed.
            chartDateStart = new DateTime(report4Day.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);

            firesChart = new List<ChartData>();
            firesChartPrevYear = new List<ChartData>();
            mzChart = new List<ChartData>();
            mzChartPrevYear = new List<ChartData>();
            rescuersChart = new List<ChartData>();
            rescuersChartPrevYear = new List<ChartData>();
            firesVisible = true;
            firesDescription = "Brak charakterystycznych zdarzeń.";
            firesImage1 = null;
            firesImage2 = null;
            mzVisible = true;
            mzDescription = "Brak charakterystycznych zdarzeń.";
            mzImage1 = null;
            mzImage2 = null;
            kgpCountHidden = false;
            kgpVisible = false;
            kgpData = "Brak.";
            kgsgVisible = true;
            kgsgData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            sarVisible = true;
            sarData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            glwVisible = true;
            glwData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            paaVisible = true;
            paaData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            coasVisible = true;
            coasData = "Nie zgłoszono nadzwyczajnych zagrożeń.";
            imgwWisla = "Brak danych.";
            imgwOdra = "Brak danych.";
            imgwPrzymorze = "Brak danych.";

            // Both the observed and the forecast meteo ranges start as a single day, the report
            // day itself. Callers widen them afterwards if needed.
            meteoDateFrom = report4Day;
            meteoDateTo = report4Day;
            meteoData = "Brak danych.";
            meteoApproxDateFrom = report4Day;
            meteoApproxDateTo = report4Day;
            meteoApproxData = "Brak danych.";
            roadTransportVisible = true;
            roadTransportData = "Nie odnotowano utrudnień.";
            railwayTransportVisible = true;
            railwayTransportData = "Nie odnotowano utrudnień.";
            airTransportVisible = true;
            airTransportData = "Nie odnotowano utrudnień.";

            wzkuwVisible = true;
            wzkuwData = "Nie odnotowano zagrożeń.";

            forestFiresVisible = true;
            // The observed forest-fire map is dated to the report day, while its forecast
            // counterpart is set one day later below.
            forestFiresDate = report4Day;
            // The forecast date is the day after the report, and AddDays rolls over months and
            // years, so 2015-12-31 gives 2016-01-01. For a report on the last representable day,
            // AddDays throws ArgumentOutOfRangeException.
            forestFiresPredictionDate = report4Day.AddDays(1);
            forestFireImage1 = null;
            forestFireImage2 = null;

            internationalPointsData = "Nie odnotowano.";

            creatorFunction = "Dyżurny Operacyjny Kraju";
            creator = string.Empty;

            optionalPoints = new List<OptionalPointData>();
        }

        #region Properties klasy

        /// <summary>
        /// Data raportu.
        /// </summary>
        public DateTime Day { get { return day; } set { day = value; } }

        /// <summary>
        /// Liczba wszystkich zdarzeń w kraju.
        /// </summary>
        public int IncidentsCount { get { return incidentsCount; } set { incidentsCount = value; } }

        /// <summary>
        /// Liczba wszystkich ofiar śmiertelnych w kraju.
        /// </summary>
        public int DeadCount { get { return deadCount; } set { deadCount = value; } }
        
        /// <summary>
        /// Liczba ofiar śmiertelnych wśród ratowników.
        /// </summary>
        public int DeadRescuersCount { get { return deadRescuersCount; } set { deadRescuersCount = value; } }
        
        /// <summary>
        /// Liczba ofiar śmiertelnych wśród poszkodowanych.
        /// </summary>
        public int DeadOthersCount { get { return deadOthersCount; } set { deadOthersCount = value; } }
        
        /// <summary>
        /// Liczba zgonów w pożarach.
        /// </summary>
        public int DeadInFireCount { get { return deadInFireCount; } set { deadInFireCount = value; } }

        /// <summary>
        /// Liczba zgonów w miejscowych zagrożeniach.
        /// </summary>
        public int DeadInMzCount { get { return deadInMzCount; } set { deadInMzCount = value; } }

        /// <summary>
        /// Liczba wszystkich rannych wśród ratowników.
        /// </summary>
        public int InjuredRescuersCount { get { return injuredRescuersCount; } set { injuredRescuersCount = value; } }

        /// <summary>
        /// Liczba rannych ratowników w pożarach.
        /// </summary>
        public int InjuredRescuersInFireCount { get { return injuredRescuersInFireCount; } set { injuredRescuersInFireCount = value; } }

        /// <summary>
        /// Liczba rannych ratowników w miejscowych zagrożeniach.
        /// </summary>
        public int InjuredRescuersInMzCount { get { return injuredRescuersInMzCount; } set { injuredRescuersInMzCount = value; } }

        /// <summary>
        /// Liczba wszystkich podejmowanych działań przez Siły PSP.
        /// </summary>
        public int VehiclesCount { get { return vehiclesCount; } set { vehiclesCount = value; } }

        /// <summary>
        /// Liczba strażaków PSP podczas działań.
        /// </summary>
        public int FiremenCount { get { return firemenCount; } set { firemenCount = value; } }

        /// <summary>
        /// Liczba wszystkich pożarów.
        /// </summary>
        public int FiresCount { get { return firesCount; } set { firesCount = value; } }

        /// <summary>
        /// Liczba mało groźnych pożarów.
        /// </summary>
        public int SmallFiresCount { get { return smallFiresCount; } set { smallFiresCount = value; } }

        /// <summary>
        /// Liczba średnich pożarów.
        /// </summary>
        public int MediumFiresCount { get { return mediumFiresCount; } set { mediumFiresCount = value; } }

        /// <summary>
        /// Liczba dużych pożarów.
        /// </summary>
        public int BigFiresCount { get { return bigFiresCount; } set { bigFiresCount = value; } }

        /// <summary>
        /// Liczba bardzo dużych pożarów.
        /// </summary>
        public int VeryBigFiresCount { get { return veryBigFiresCount; } set { veryBigFiresCount = value; } }

        /// <summary>
        /// Miejscowość dużego pożaru.
        /// </summary>
        public string BigFiresPlace { get { return bigFiresPlace; } set { bigFiresPlace = value; } }

        /// <summary>
        /// Obiekt dużego pożaru.
        /// </summary>
        public string BigFiresObject { get { return bigFiresObject; } set { bigFiresObject = value; } }

        /// <summary>
        /// Miejscowość bardzo dużego pożaru.
        /// </summary>
        public string VeryBigFiresPlace { get { return veryBigFiresPlace; } set { veryBigFiresPlace = value; } }

        /// <summary>
        /// Obiekt bardzo dużego pożaru.
        /// </summary>
        public string VeryBigFiresObject { get { return veryBigFiresObject; } set { veryBigFiresObject = value; } }

        /// <summary>
        /// Liczba wszystkich miejscowych zagrożeń.
        /// </summary>
        public int MzCount { get { return mzCount; } set { mzCount = value; } }

        /// <summary>
        /// Liczba małych miejscowych zagrożeń.
        /// </summary>
        public int SmallMzCount { get { return smallMzCount; } set { smallMzCount = value; } }

        /// <summary>
        /// Liczba typowych miejscowych zagrożeń.
        /// </summary>
        public int LocalMzCount { get { return localMzCount; } set { localMzCount = value; } }

        /// <summary>
        /// Liczba średnich miejscowych zagrożeń.
        /// </summary>
        public int MediumMzCount { get { return mediumMzCount; } set { mediumMzCount = value; } }

        /// <summary>
        /// Liczba dużych miejscowych zagrożeń.
        /// </summary>
        public int BigMzCount { get { return bigMzCount; } set { bigMzCount = value; } }

        /// <summary>
        /// Liczba klęsk żywiołowych.
        /// </summary>
        public int DisasterMzCount { get { return disasterMzCount; } set { disasterMzCount = value; } }

        /// <summary>
        /// Miejscowość dużego miejscowego zagrożenia.
        /// </summary>
        public string BigMzPlace { get { return bigMzPlace; } set { bigMzPlace = value; } }

        /// <summary>
        /// Obiekt dużego miejscowego zagrożenia.
        /// </summary>
        public string BigMzObject { get { return bigMzObject; } set { bigMzObject = value; } }

        /// <summary>
        /// Miejscowość klęski.
        /// </summary>
        public string DisasterMzPlace { get { return disasterMzPlace; } set { disasterMzPlace = value; } }

        /// <summary>
        /// Obiekt klęski.
        /// </summary>
        public string DisasterMzObject { get { return disasterMzObject; } set { disasterMzObject = value; } }


        /// <summary>
        /// Liczba fałszywych alarmów.
        /// </summary>
        public int FalseAlarmsCount { get { return falseAlarmsCount; } set { falseAlarmsCount = value; } }

        /// <summary>
        /// Liczba fałszywych alarmów w dobrej wierze.
        /// </summary>
        public int FalseAlarmsGoodFaithCount { get { return falseAlarmsGoodFaithCount; } set { falseAlarmsGoodFaithCount = value; } }

        /// <summary>
        /// Liczba złośliwie powiadomionych.
        /// </summary>
        public int FalseAlarmsMaliciousCount { get { return falseAlarmsMaliciousCount; } set { falseAlarmsMaliciousCount = value; } }

        /// <summary>
        /// Liczba fałszywych alarmów z instalacji p-poż.
        /// </summary>
        public int FalseAlarmsInstallationCount { get { return falseAlarmsInstallationCount; } set { falseAlarmsInstallationCount = value; } }

        /// <summary>
        /// Początek wykresu - styczeń bieżącego roku.
        /// </summary>
        public DateTime ChartDateStart { get { return chartDateStart; } set { chartDateStart = value; } }
        
        /// <summary>
        /// Layout wykresu pożarów.
        /// </summary>
        public string FiresChartLayout { get { return firesChartLayout; } set { firesChartLayout = value; } }

        /// <summary>
        /// Wykres liczby pożarów w bieżącym roku.
        /// </summary>
        public List<ChartData> FiresChart { get { return firesChart; } set { firesChart = value; } }

        /// <summary>
        /// Wykres liczby pożarów w poprzednim roku.
        /// </summary>
        public List<ChartData> FiresChartPrevYear { get { return firesChartPrevYear; } set { firesChartPrevYear = value; } }

        /// <summary>
        /// Layout wykresu miejscowych zagrożeń.
        /// </summary>
        public string MzChartLayout { get { return mzChartLayout; } set { mzChartLayout = value; } }

        /// <summary>
        /// Wykres liczby miejscowych zagrożeń w bieżącym roku.
        /// </summary>
        public List<ChartData> MzChart { get { return mzChart; } set { mzChart = value; } }

        /// <summary>
        /// Wykres liczby miejscowych zagrożeń w poprzednim roku.
        /// </summary>
        public List<ChartData> MzChartPrevYear { get { return mzChartPrevYear; } set { mzChartPrevYear = value; } }

        /// <summary>
        /// Layout wykresu ratowników.
        /// </summary>
        public string RescuersChartLayout { get { return rescuersChartLayout; } set { rescuersChartLayout = value; } }

        /// <summary>
        /// Wykres liczby ratowników w bieżącym roku.
        /// </summary>
        public List<ChartData> RescuersChart {get {return rescuersChart;} set { rescuersChart = value;}}
        
        /// <summary>
        /// Wykres liczby ratowników w poprzednim roku.
        /// </summary>
        public List<ChartData> RescuersChartPrevYear {get {return rescuersChartPrevYear;} set { rescuersChartPrevYear = value;}}

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego pożarom.
        /// </summary>
        public bool FiresVisible { get { return firesVisible; } set { firesVisible = value; } }

        /// <summary>
        /// Opis wydarzeń dla rozdziału o pożarach.
        /// </summary>
        public string FiresDescription { get { return firesDescription; } set { firesDescription = value; } }

        /// <summary>
        /// Mapa pożarów, stosowana najczęściej w systemach służących do przeglądania.
        /// </summary>
        [XmlIgnore]
        public Image FiresImage1 { get { return firesImage1; } set { firesImage1 = value; } }

        /// <summary>
        /// Mapa pożarów, stosowana najczęściej w typowych raportach.
        /// </summary>
        [XmlIgnore]
        public Image FiresImage2 { get { return firesImage2; } set { firesImage2 = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego miejscowym zagrożeniom.
        /// </summary>
        public bool MzVisible { get { return mzVisible; } set { mzVisible = value; } }

        /// <summary>
        /// Opis wydarzeń dla rozdziału o miejscowych zagrożeniach.
        /// </summary>
        public string MzDescription { get { return mzDescription; } set { mzDescription = value; } }

        /// <summary>
        /// Mapa miejscowych zagrożeń, stosowana najczęściej w systemach służących do przeglądania.
        /// </summary>
        [XmlIgnore]
        public Image MzImage1 { get { return mzImage1; } set { mzImage1 = value; } }

        /// <summary>
        /// Mapa miejscowych zagrożeń, stosowana najczęściej w typowych raportach.
        /// </summary>
        [XmlIgnore]
        public Image MzImage2 { get { return mzImage2; } set { mzImage2 = value; } }

        /// <summary>
        /// Określa czy statystyki KGP dla wypadków drogowych mają być ukryte w raporcie.
        /// </summary>
        public bool KgpCountHidden { get { return kgpCountHidden; } set { kgpCountHidden = value; } }



        /// <summary>
        /// Liczba wypadków drogowych KGP.
        /// </summary>
        public int KgpRoadAccidentsCount { get { return kgpRoadAccidentsCount; } set { kgpRoadAccidentsCount = value; } }

        /// <summary>
        /// Liczba wypadków drogowych KGP ze skutkiem śmiertelnym.
        /// </summary>
        public int KgpDeadCount { get { return kgpDeadCount; } set { kgpDeadCount = value; } }

        /// <summary>
        /// Łączna liczba osób rannych.
        /// </summary>
        public int KgpInjured { get { return kgpInjured; } set { kgpInjured = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego informacjom krajowego stanowiska kierowania Policji KGP.
        /// </summary>
        public bool KgpVisible { get { return kgpVisible; } set { kgpVisible = value; } }

        /// <summary>
        /// Treść rozdziału poświęconego informacjom krajowego stanowiska kierowania Policji KGP.
        /// </summary>
        public string KgpData { get { return kgpData; } set { kgpData = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego informacjom krajowego stanowiska kierowania Straży Granicznej.
        /// </summary>
        public bool KgsgVisible { get { return kgsgVisible; } set { kgsgVisible = value; } }

        /// <summary>
        /// Treść rozdziału poświęconego informacjom krajowego stanowiska kierowania Straży Granicznej.
        /// </summary>
        public string KgsgData { get { return kgsgData; } set { kgsgData = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego informacjom krajowego stanowiska kierowania SAR.
        /// </summary>
        public bool SarVisible { get { return sarVisible; } set { sarVisible = value; } }

        /// <summary>
        /// Treść rozdziału poświęconego informacjom krajowego stanowiska kierowania SAR.
        /// </summary>
        public string SarData { get { return sarData; } set { sarData = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego informacjom krajowego stanowiska kierowania Straży Leśnej.
        /// </summary>
        public bool GlwVisible { get { return glwVisible; } set { glwVisible = value; } }

        /// <summary>
        /// Treść rozdziału poświęconego informacjom krajowego stanowiska kierowania Straży Leśnej.
        /// </summary>
        public string GlwData { get { return glwData; } set { glwData = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego informacjom krajowego stanowiska kierowania PAA.
        /// </summary>
        public bool PaaVisible { get { return paaVisible; } set { paaVisible = value; } }

        /// <summary>
        /// Treść rozdziału poświęconego informacjom krajowego stanowiska kierowania PAA.
        /// </summary>
        public string PaaData { get { return paaData; } set { paaData = value; } }

        /// <summary>
        /// Flaga widoczności rozdziału poświęconego informacjom krajowego stanowiska kierowania COAS.
        /// </summary>
        public bool CoasVisible { get { return coasVisible; } set { coasVisible = value; } }

        /// <summary>
        /// Treść rozdziału poświęconego informacjom krajowego stanowiska kierowania COAS.
        /// </summary>
        public string CoasData { get { return coasData; } set { coasData = value; } }

        /// <summary>
        /// Stan rzeki Wisła. 
        /// </summary>
        public string ImgwWisla { get { return imgwWisla; } set { imgwWisla = value; } }

        /// <summary>
        /// Stan rzeki Odra. 
        /// </summary>
        public string ImgwOdra { get { return imgwOdra; } set { imgwOdra = value; } }

        /// <summary>
        /// Stan morza. 
        /// </summary>
        public string ImgwPrzymorze { get { return imgwPrzymorze; } set { imgwPrzymorze = value; } }

        /// <summary>
        /// Data od jakiej wykonywany jest opis zdarzeń zaistniałych.
        /// </summary>
        public DateTime MeteoDateFrom { get { return meteoDateFrom; } set { meteoDateFrom = value; } }

        /// <summary>
        /// Data do jakiej wykonywany jest opis zdarzeń zaistniałych.
        /// </summary>
        public DateTime MeteoDateTo { get { return meteoDateTo; } set { meteoDateTo = value; } }

        /// <summary>
        /// Wpisany opis zdarzeń zaistniałych. 
        /// </summary>
        public string MeteoData { get { return meteoData; } set { meteoData = value; } }

        /// <summary>
        /// Data od jakiej wykonywany jest opis zjawisk prognozowanych.
        /// </summary>
        public DateTime MeteoApproxDateFrom { get { return meteoApproxDateFrom; } set { meteoApproxDateFrom = value; } }

        /// <summary>
        /// Data do jakiej wykonywany jest opis zjawisk prognozowanych.
        /// </summary>
        public DateTime MeteoApproxDateTo { get { return meteoApproxDateTo; } set { meteoApproxDateTo = value; } }

        /// <summary>
        /// Wpisany opis zjawisk prognozowanych. 
        /// </summary>
        public string MeteoApproxData { get { return meteoApproxData; } set { meteoApproxData = value; } }

        /// <summary>
        /// Określa czy rozdział dotyczący zabezpieczenia drogowego ma być dodany do raportu. 
        /// </summary>
        public bool RoadTransportVisible { get { return roadTransportVisible; } set { roadTransportVisible = value; } }

        /// <summary>
        /// Rozdział dotyczący zabezpieczenia drogowego.
        /// </summary>
        public string RoadTransportData { get { return roadTransportData; } set { roadTransportData = value; } }
        
        /// <summary>
        /// Określa czy rozdział dotyczący zabezpieczenia kolejowego ma być dodany do raportu. 
        /// </summary>
        public bool RailwayTransportVisible { get { return railwayTransportVisible; } set { railwayTransportVisible = value; } }

        /// <summary>
        /// Rozdział dotyczący zabezpieczenia kolejowego.
        /// </summary>
        public string RailwayTransportData { get { return railwayTransportData; } set { railwayTransportData = value; } }

        /// <summary>
        /// Określa czy rozdział dotyczący zabezpieczenia lotniczego ma być dodany do raportu. 
        /// </summary>
        public bool AirTransportVisible { get { return airTransportVisible; } set { airTransportVisible = value; } }

        /// <summary>
        /// Rozdział dotyczący zabezpieczenia lotniczego.
        /// </summary>
        public string AirTransportData { get { return airTransportData; } set { airTransportData = value; } }

        /// <summary>
        /// Określa czy rozdział dotyczący zabezpieczenia transportu rurociągowego ma być dodany do raportu. 
        /// </summary>
        public bool WzkuwVisible { get { return wzkuwVisible; } set { wzkuwVisible = value; } }

        /// <summary>
        /// Rozdział dotyczący zabezpieczenia transportu rurociągowego.
        /// </summary>
        public string WzkuwData { get { return wzkuwData; } set { wzkuwData = value; } }

        /// <summary>
        /// Określa czy rozdział dotyczący zagrożeń pożarowych ma być dodany do raportu. 
        /// </summary>
        public bool ForestFiresVisible { get { return forestFiresVisible; } set { forestFiresVisible = value; } }

        /// <summary>
        /// Data rzeczywistego zagrożenia pożarowego.
        /// </summary>
        public DateTime ForestFiresDate { get { return forestFiresDate; } set { forestFiresDate = value; } }

        /// <summary>
        /// Data prognozy zagrożenia pożarowego.
        /// </summary>
        public DateTime ForestFiresPredictionDate { get { return forestFiresPredictionDate; } set { forestFiresPredictionDate = value; } }

        /// <summary>
        /// Obraz mapy rzeczywistego zagrożenia pożarowego.
        /// </summary>
        [XmlIgnore]
        public Image ForestFireImage1 { get { return forestFireImage1; } set { forestFireImage1 = value; } }

        /// <summary>
        /// Obraz mapy prognozowanego zagrożenia pożarowego.
        /// </summary>
        [XmlIgnore]
        public Image ForestFireImage2 { get { return forestFireImage2; } set { forestFireImage2 = value; } }

        /// <summary>
        /// Informacje z punktu międzynarodowego.
        /// </summary>
        public string InternationalPointsData { get { return internationalPointsData; } set { internationalPointsData = value; } }

        /// <summary>
        /// Opcjonalne punkty raportu.
        /// </summary>
        public List<OptionalPointData> OptionalPoints { get { return optionalPoints; } set { optionalPoints = value; } }
        
        /// <summary>
        /// Funkcja osoby sporządzającej.
        /// </summary>
        public string CreatorFunction { get { return creatorFunction; } set { creatorFunction = value; } }

        /// <summary>
        /// Nazwa osoby sporządzającej.
        /// </summary>
        public string Creator { get { return creator; } set { creator = value; } }

        #endregion

        #region Properties dla XmlSerialziation

        /// <summary>
        /// Obraz mapy pożarów w postaci tablicy bajtów.
        /// </summary>
        [XmlElement("FiresImage1")]
        public byte[] FiresImage1ByteArray
        {
            // XmlSerializer cannot write an Image, so the Image property is marked XmlIgnore and
            // this byte array carries the picture under the element name FiresImage1. Renaming the
            // element would stop earlier stored reports from loading the map. The bytes appear in
            // the XML as base64.
            get
            {
                // A missing image returns null, and XmlSerializer then writes no element. On
                // reading, the setter is not called and the image stays null, as the constructors
                // leave it.
                if (this.firesImage1 != null)
                {
                    // The converter is looked up for the runtime type of the image. For Image
                    // types it returns the image in an encoded form that Bitmap can read back in
                    // the setter.
                    TypeConverter converter = TypeDescriptor.GetConverter(firesImage1.GetType());
                    byte[] dataArray = (byte[])converter.ConvertTo(firesImage1, typeof(byte[]));
                    return dataArray;
                }
                else
                    return null;
            }
            // This setter runs during deserialization with the decoded base64 bytes.
            set
            {
                if (value != null)
                {
                    // The stream is left open on purpose. A Bitmap built from a stream needs that
                    // stream for as long as the bitmap lives, and disposing it early makes later
                    // drawing or saving fail.
                    MemoryStream stream = new MemoryStream(value);
                    // Bytes that are not a readable image make the Bitmap constructor throw
                    // ArgumentException, which aborts deserialization of the whole report.
                    this.firesImage1 = new Bitmap(stream);
                }
                else
                    this.firesImage1 = null;
            }
        }

        /// <summary>
        /// Obraz mapy pożarów - wykorzystywane jako załącznik.
        /// </summary>
        [XmlElement("FiresImage2")]
        public byte[] FiresImage2ByteArray
        {
            // This works the same way as FiresImage1ByteArray, for the second fire map under the
            // element FiresImage2.
            get
            {
                if (this.firesImage2 != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(firesImage2.GetType());
                    byte[] dataArray = (byte[])converter.ConvertTo(firesImage2, typeof(byte[]));
                    return dataArray;
                }
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    // The stream must stay open for the lifetime of the bitmap, so it is not
                    // disposed.
                    MemoryStream stream = new MemoryStream(value);
                    this.firesImage2 = new Bitmap(stream);
                }
                else
                    this.firesImage2 = null;
            }
        }


        /// <summary>
        /// Obraz mapy miejscowych zagrożeń w postaci tablicy bajtów.
        /// </summary>
        [XmlElement("MzImage1")]
        public byte[] MzImage1ByteArray
        {
            // This works the same way as FiresImage1ByteArray, for the first map under the element
            // MzImage1.
            get
            {
                if (this.mzImage1 != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(mzImage1.GetType());
                    byte[] dataArray = (byte[])converter.ConvertTo(mzImage1, typeof(byte[]));
                    return dataArray;
                }
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    // The stream must stay open for the lifetime of the bitmap, so it is not
                    // disposed.
                    MemoryStream stream = new MemoryStream(value);
                    this.mzImage1 = new Bitmap(stream);
                }
                else
                    this.mzImage1 = null;
            }
        }


        /// <summary>
        /// Obraz mapy miejscowych zagrożeń - wykorzystywane jako załącznik.
        /// </summary>
        [XmlElement("MzImage2")]
        public byte[] MzImage2ByteArray
        {
            // This works the same way as FiresImage1ByteArray, for the second map under the
            // element MzImage2.
            get
            {
                if (this.mzImage2 != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(mzImage2.GetType());
                    byte[] dataArray = (byte[])converter.ConvertTo(mzImage2, typeof(byte[]));
                    return dataArray;
                }
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    // The stream must stay open for the lifetime of the bitmap, so it is not
                    // disposed.
                    MemoryStream stream = new MemoryStream(value);
                    this.mzImage2 = new Bitmap(stream);
                }
                else
                    this.mzImage2 = null;
            }
        }



        /// <summary>
        /// Obraz mapy rzeczywistego zagrożenia pożarowego w postaci tablicy bajtów.
        /// </summary>
        [XmlElement("ForestFiresImage1")]
        public byte[] ForestFireImage1ByteArray
        {
            // The element name is ForestFiresImage1, with "Fires", and it differs from the
            // property name ForestFireImage1. The XML format depends on this exact element name,
            // so it must not be aligned with the property name.
            get
            {
                if (this.forestFireImage1 != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(forestFireImage1.GetType());
                    byte[] dataArray = (byte[])converter.ConvertTo(forestFireImage1, typeof(byte[]));
                    return dataArray;
                }
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    // The stream must stay open for the lifetime of the bitmap, so it is not
                    // disposed.
                    MemoryStream stream = new MemoryStream(value);
                    this.forestFireImage1 = new Bitmap(stream);
                }
                else
                    this.forestFireImage1 = null;
            }
        }

        /// <summary>
        /// Obraz mapy prognozowanego zagrożenia pożarowego w postaci tablicy bajtów.
        /// </summary>
        [XmlElement("ForestFiresImage2")]
        public byte[] ForestFireImage2ByteArray
        {
            // The element name ForestFiresImage2 differs from the property name, and stored
            // reports depend on that element name.
            get
            {
                if (this.forestFireImage2 != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(forestFireImage2.GetType());
                    byte[] dataArray = (byte[])converter.ConvertTo(forestFireImage2, typeof(byte[]));
                    return dataArray;
                }
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    // The stream must stay open for the lifetime of the bitmap, so it is not
                    // disposed.
                    MemoryStream stream = new MemoryStream(value);
                    this.forestFireImage2 = new Bitmap(stream);
                }
                else
                    this.forestFireImage2 = null;
            }
        }

        #endregion
    }
}
