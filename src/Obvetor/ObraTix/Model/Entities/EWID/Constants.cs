/*
 * Enumerations for EWID statistics: fixed long identifiers for statistic parameters, numbered
 * categories, parameter data types, and small enums for Meldunek kinds, sizes, versions and check
 * levels. The types hold no state and call no methods. Their numeric values are what other code
 * stores and compares, so renumbering a member changes what already stored numbers mean. Several
 * enums attach EnumDescription texts from Obvetor.ObraTix.Extensions, and two mark their zero
 * member with EnumEwidIgnore.
 */
using Obvetor.ObraTix.Extensions;
using System;
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
    /// <summary>
    /// The backing type is long because the identifiers outgrow int: Gmina, 3110100001, is already
    /// above int.MaxValue 2147483647, and PrzyczynaPozaruLasuWgUE reaches 52010100001. Nearly every
    /// value is explicit, so moving a line changes no number, but editing a value detaches it from
    /// whatever was stored under the old one.
    /// </summary>
    public enum EwidStatParameterConstants : long
    {
        /// <summary>
        /// Blank lines only group members for the reader. Declaration order is not value order, and
        /// Enum.GetValues returns members sorted by value.
        /// </summary>
        JednostkaSporzadzajaca = 210100001,
        NumerMeldunku = 510100001,
        DlGeogr = 610100001,
        SzGeogr = 710100001,
        BezJop = 810100001,
        RodzajZdarzenia = 910100001,
        RodzajAF = 1010100001,
        WielkoscPozaru = 1110100001,
        WielkoscMZ = 1210100001,

        Gmina = 3110100001,
        LiczbaKilometrowPierwszejJednostki = 4510100001,
        CzasTrwaniaAkcji = 4910100001,
        /// <summary>
        /// CzasDojazduJednostek, 51910100001, is far above its neighbours, so in value order it
        /// sorts near the end of the enum rather than with Gmina or CzasTrwaniaAkcji.
        /// </summary>
        CzasDojazduJednostek = 51910100001,

        /// <summary>
        /// Values here run from 32110100001 to 32910100001, and MeldunekOpis1 to MeldunekOpis6
        /// follow at 33410100001 to 33910100001. In value order the list members therefore fall
        /// between MeldunekOpis and MeldunekOpis1.
        /// </summary>
        LiczbaBledow = 32110100001,
        LiczbaOstrzezen = 32210100001,
        MeldunekOpis = 32310100001,
        MeldunekOpis1 = 33410100001,
        MeldunekOpis2 = 33510100001,
        MeldunekOpis3 = 33610100001,
        MeldunekOpis4 = 33710100001,
        MeldunekOpis5 = 33810100001,
        MeldunekOpis6 = 33910100001,
        OnzList = 32410100001,
        RanniList = 32510100001,
        KierDzList = 32610100001,
        MedicalCoordinationList = 32710100001,
        MeldunekCount = 32910100001,

        /// <summary>
        /// These values, 1310100001 to 3010100001, rise by 100000000 per member. In value order
        /// they sit between WielkoscMZ 1210100001 and Gmina 3110100001, not after
        /// CzasDojazduJednostek.
        /// </summary>
        PozarLasuPodpowierzchniowy = 1310100001,
        PozarLasuPokrywyGleby = 1410100001,
        PozarLasuCalkowityDrzew = 1510100001,
        PozarLasuPojedynczeDrzewo = 1610100001,
        MzSilneSiatry = 1710100001,
        MzPrzyboryWod = 1810100001,
        MzOpadySniegu = 1910100001,
        MzOpadyDeszczu = 2010100001,
        MzChemiczne = 2110100001,
        MzEkologiczne = 2210100001,
        MzRadiologiczne = 2310100001,
        MzBudowlane = 2410100001,
        MzInfrastrukturyKomunalnej = 2510100001,
        MzKomunikacjiDrogowej = 2610100001,
        MzKomunikacjiKolejowej = 2710100001,
        MzKomunikacjiLotniczej = 2810100001,
        MzNaObszarachWodnych = 2910100001,
        MzMedyczne = 3010100001,

        SposobZauwazeniaInstalacjaWykrywania = 5010100001,
        SposobZauwazeniaPracownicyMieszkancy = 5110100001,
        SposobZauwazeniaSamoloty = 5210100001,
        SposobZauwazeniaNadzor = 5310100001,
        SposobZauwazeniaOsobyPostronne = 5410100001,
        RodzajZgloszeniaTelefonicznie = 5510100001,
        RodzajZgloszeniaPrzezRadio = 5610100001,
        RodzajZgloszeniaMonitoring = 5710100001,
        RodzajZgloszeniaInnySposob = 5810100001,

        /// <summary>
        /// Members come in pairs. A Samochody or Sprzet member is followed by a Ludzie member one
        /// step higher, e.g. SamochodyJRG 5910100001 and LudzieJRG 6010100001. Some steps, such as
        /// 6710100001 and 6810100001, have no member, so casting such a number gives an unnamed
        /// value.
        /// </summary>
        SamochodyJRG = 5910100001,
        LudzieJRG = 6010100001,
        SamochodyOSPK = 6110100001,
        LudzieOSPK = 6210100001,
        SamochodyOSP = 6310100001,
        LudzieOSP = 6410100001,
        SamochodyGSP = 6510100001,
        LudzieGSP = 6610100001,
        SamochodyZSP = 6910100001,
        LudzieZSP = 7010100001,
        SamochodyZSR = 7110100001,
        LudzieZSR = 7210100001,
        SamochodyInne = 7310100001,
        LudzieInne = 7410100001,
        SprzetPR = 7510100001,
        LudziePR = 7610100001,
        SprzetPE = 7710100001,
        LudziePE = 7810100001,
        SprzetPG = 7910100001,
        LudziePG = 8010100001,
        SprzetSL = 8110100001,
        LudzieSL = 8210100001,
        SprzetWoj = 8310100001,
        LudzieWoj = 8410100001,
        SprzetP = 8510100001,
        LudzieP = 8610100001,
        SprzetSM = 8710100001,
        LudzieSM = 8810100001,
        SprzetOS = 8910100001,
        LudzieOS = 9010100001,
        SprzetIS = 9510100001,
        LudzieIS = 9610100001,

        /// <summary>
        /// Values rise one step per member from 11110100001 to 14310100001. The steps 13210100001
        /// and 13710100001 are skipped.
        /// </summary>
        SamochodyGasniczeLekkie = 11110100001,
        SamochodyGasniczeSrednie = 11210100001,
        SamochodyGasniczeCiezkie = 11310100001,
        SamochodyGasniczeProszkowe = 11410100001,
        SamochodyGasniczeInne = 11510100001,
        SamochodyDrabiny = 11610100001,
        SamochodyPodnosniki = 11710100001,
        SamochodySW = 11810100001,
        SamochodyRatownictwaDrogowego = 11910100001,
        SamochodyRatownictwaTechnicznego = 12010100001,
        SamochodySpGaz = 12110100001,
        SamochodyRatownictwaWodnego = 12210100001,
        SamochodyRatownictwaChemicznego = 12310100001,
        SamochodyOswietlenia = 12410100001,
        SamochodyLacznosci = 12510100001,
        SamochodyOperacyjne = 12610100001,
        SamochodyRatownictwaMedycznego = 12710100001,
        SamochodySpecjalistyczneInne = 12810100001,
        LiczbaSprzetuPlywajacego = 12910100001,
        SamolotySmiglowce = 13010100001,
        Zrzuty = 13110100001,
        CysternyWodne = 13310100001,
        CysternyPaliwowe = 13410100001,
        Autobusy = 13510100001,
        KaretkiPogotowia = 13610100001,
        SamochodyCiezarowe = 13810100001,
        SamochodyOsobowe = 13910100001,
        SpychaczeKoparki = 14010100001,
        DzwigiPodnosniki = 14110100001,
        SprzetPlywajacy = 14210100001,
        InnySprzetSpecjalistyczny = 14310100001,

        /// <summary>
        /// Three consecutive identifiers, 14410100001 to 14610100001, close the value range of the
        /// preceding equipment block.
        /// </summary>
        PSPspozaPowiatu = 14410100001,
        OSPspozaGminy = 14510100001,
        OSPspozaPowiatu = 14610100001,

        MiejsceDzialanNaPoziomiePiwnic = 22310100001,
        MiejsceDzialanNaPoziomieParteru = 22410100001,
        MiejsceDzialanNaPietrach1_3 = 22510100001,
        MiejsceDzialanNaPietrach4_7 = 22610100001,
        MiejsceDzialanNaPietrachPowyzej7 = 22710100001,
        MiejsceDzialanNaDachach = 22810100001,
        MiejsceDzialanWewnatrzSzybow = 22910100001,
        MiejsceDzialanPodWoda = 23010100001,
        MiejsceDzialanPodZiemia = 23110100001,
        MiejsceDzialanNaWykopach = 23210100001,
        MiejsceDzialanNaWysokosci = 23310100001,

        PradyWodne = 23410100001,
        PradyProszku = 23510100001,
        PradyPiany = 23610100001,
        PradyPianyCiezkiej = 23710100001,
        PradyPianySredniej = 23810100001,
        PradyPianyLekkiej = 23910100001,
        ZuzycieWody = 24010100001,
        ZuzycieSrodka = 24110100001,
        ZuzycieNeutralizatorow = 24210100001,
        ZuzycieSorbentow = 24310100001,
        /// <summary>
        /// ZuzycieProszku is declared with the other Zuzycie members, but its value 31010100001
        /// places it after Data 30410100001 in value order.
        /// </summary>
        ZuzycieProszku = 31010100001,

        ZaopatrzenieWodneHydrantyZewnetrzne = 24410100001,
        ZaopatrzenieWodneZbiornikiSztuczne = 24510100001,
        ZaopatrzenieWodneZbiornikiNaturalne = 24610100001,
        ZaopatrzenieWodneRzeki = 24710100001,

        WybuchyGazow = 24810100001,
        WybuchyPylow = 24910100001,
        WybuchyMaterialowWybuchowych = 25010100001,

        PomocWszystkim = 25110100001,
        PomocPrzezPSP = 25210100001,
        Hospitalizacja = 25310100001,
        Ewakuacja = 25410100001,

        SmiertelniRatownicy = 25510100001,
        RanniRatownicy = 25610100001,
        SmiertelniStrazacy = 25710100001,
        RanniStrazacy = 25810100001,
        SmiertelniInni = 25910100001,
        RanniInni = 26010100001,
        SmiertelniDzieci = 26110100001,
        RanniDzieci = 26210100001,

        PowierzchniaZdarzenia = 26310100001,
        KubaturaZdarzenia = 26410100001,
        Straty = 26810100001,
        StratyBudynki = 26910100001,
        UratowanoMienie = 27010100001,

        PrzyczynaZdarzenia = 27110100001,

        /// <summary>
        /// Each device block that follows holds three consecutive values in the same order of
        /// suffixes, e.g. 27210100001, 27310100001 and 27410100001 here. The building-kind members
        /// then continue the run up to 29310100001.
        /// </summary>
        InstalacjaWykrywaniaIstniejaca = 27210100001,
        InstalacjaWykrywaniaSprawna = 27310100001,
        InstalacjaWykrywaniaZadzialala = 27410100001,

        AutomatycznySystemAlarmuIstniejacy = 27510100001,
        AutomatycznySystemAlarmuWykrywaniaSprawny = 27610100001,
        AutomatycznySystemAlarmuWykrywaniaZadzialal = 27710100001,

        InstalacjaGasniczaIstniejaca = 27810100001,
        InstalacjaGasniczaSprawna = 27910100001,
        InstalacjaGasniczaZadzialala = 28010100001,

        UrzadzenieOddymiajaceIstniejace = 28110100001,
        UrzadzenieOddymiajaceSprawne = 28210100001,
        UrzadzenieOddymiajaceZadzialalo = 28310100001,

        HydrantyWewnetrzneIstniejace = 28410100001,
        HydrantyWewnetrzneSprawne = 28510100001,
        HydrantyWewnetrzneZadzialaly = 28610100001,

        RodzajBudynkuWolnostojacy = 28710100001,
        RodzajBudynkuKompleksBudynkow = 28810100001,
        RodzajBudynkuJednokondygnacyjny = 28910100001,
        RodzajBudynkuNiski = 29010100001,
        RodzajBudynkuSredniowysoki = 29110100001,
        RodzajBudynkuWysoki = 29210100001,
        RodzajBudynkuWysokosciowy = 29310100001,

        Data = 30410100001,

        /// <summary>
        /// Dzial1, Dzial2 and KodWl1, KodWl2 are consecutive pairs, 31710100001 to 32010100001,
        /// ending just below LiczbaBledow 32110100001.
        /// </summary>
        Dzial1 = 31710100001,
        Dzial2 = 31810100001,

        KodWl1 = 31910100001,
        KodWl2 = 32010100001,

        PikietazDrogi = 33210100001,

        PrzyczynaPozaruLasuWgUE = 52010100001,

        /// <summary>
        /// The time parameters that the EWID filter wizard (026) edits as times; no parameter of this
        /// database carries them, so they follow on.
        /// </summary>
        MeldunekCzasZKartki3_00_00,
        /// <summary>
        /// The two members without values count on from PrzyczynaPozaruLasuWgUE.
        /// MeldunekCzasZKartki3_00_00 takes 52010100002 and this one takes 52010100003. Changing
        /// that last explicit value, or inserting a member before these two, shifts both.
        /// </summary>
        MeldunekCzasZTachografu3_00_00
    }

    /// <summary>
    /// The values run 0 to 18 explicitly, in declaration order with no gaps, backed by short. Any
    /// short in that range casts to a named member, and default(DIDNoteTplDst) is UserData. Unlike
    /// its neighbours, this enum carries no descriptions.
    /// </summary>
    public enum DIDNoteTplDst : short
    {
        UserData = 0,
        FiresData = 1,
        MzData = 2,
        KgpData = 3,
        KgsgData = 4,
        SarData = 5,
        GlwData = 6,
        PaaData = 7,
        CoasData = 8,
        ImgwWislaData = 9,
        ImgwOdraData = 10,
        ImgwPrzymorzeData = 11,
        ForecastData = 12,
        ApproxForecastData = 13,
        RoadTransportData = 14,
        RailwayTransportData = 15,
        AirTransportData = 16,
        WzkUwData = 17,
        ContactPointsData = 18
    }

    /// <summary>
    /// Kategoria statystyk
    /// </summary>
    public enum EwidStatParameterCategory : short
    {
        /// <summary>
        /// Only Tier_1 and Other have explicit values. Tier_2 to Tier_36 each take the previous
        /// value plus one, so Tier_n equals n and matches the number that opens its description.
        /// Inserting a member among them shifts every later Tier. A new unvalued member after
        /// Tier_36 would take 37, the value of Other. Zero, the default of a new field, has no name
        /// here.
        /// </summary>
        [EnumDescription("1. Numer ewidencyjny")]
        Tier_1 = 1,

        [EnumDescription("2. Współrzędne geograficzne")]
        Tier_2,

        [EnumDescription("3. Ugaszono lub zlikwidowano zagrożenie bez udziału jednostek ochrony ppoż.")]
        Tier_3,

        [EnumDescription("4. Rodzaj zdarzenia")]
        Tier_4,

        [EnumDescription("5. Miejsce zdarzenia")]
        Tier_5,

        [EnumDescription("6. Obiekt")]
        Tier_6,

        [EnumDescription("7. Właściciel lub użytkownik")]
        Tier_7,

        [EnumDescription("8. Kod obiektu")]
        Tier_8,

        [EnumDescription("9. Kod właściciela")]
        Tier_9,

        [EnumDescription("10. Informacje o czasie zdarzenia")]
        Tier_10,

        [EnumDescription("11. Informacje o czasie akcji ratowniczej")]
        Tier_11,

        [EnumDescription("12. Zauważenie zdarzenia przez")]
        Tier_12,

        [EnumDescription("13. Zgłoszono zdarzenie")]
        Tier_13,

        [EnumDescription("14. W działaniach udział brało")]
        Tier_14,

        [EnumDescription("15. Sprzęt użyty w działaniach")]
        Tier_15,

        [EnumDescription("16. Rodzaj prowadzonych działań")]
        Tier_16,

        [EnumDescription("17. Działania ratownicze prowadzono z użyciem sprzętu")]
        Tier_17,

        [EnumDescription("18. Miejsce prowadzenia działań")]
        Tier_18,

        [EnumDescription("19. Użyte środki")]
        Tier_19,

        [EnumDescription("20. Nr ONZ substancji")]
        Tier_20,

        [EnumDescription("21. Wybuchy")]
        Tier_21,

        [EnumDescription("22. Medyczne działania ratownicze")]
        Tier_22,

        [EnumDescription("23. Wypadki z ludźmi")]
        Tier_23,

        [EnumDescription("24. Dane personalne osób poszkodowanych")]
        Tier_24,

        [EnumDescription("25. Wielkość zdarzenia")]
        Tier_25,

        [EnumDescription("26. Wielkość obiektu")]
        Tier_26,

        [EnumDescription("27. Straty")]
        Tier_27,

        [EnumDescription("28. Uratowano mienie")]
        Tier_28,

        [EnumDescription("29. Przypuszczalna przyczyna zdarzenia")]
        Tier_29,
        [EnumDescription("30. Dane o obiekcie/pomieszczeniu, w którym powstało zdarzenie")]
        Tier_30,

        [EnumDescription("31. Kierował działaniami")]
        Tier_31,

        [EnumDescription("32. Koordynacja medycznych działań ratowniczych")]
        Tier_32,

        [EnumDescription("33. Dane opisowe do informacji ze zdarzenia")]
        Tier_33,

        [EnumDescription("34. Jednostki PSP spoza terenu powiatu")]
        Tier_34,

        [EnumDescription("35. Jednostki OSP spoza terenu gminy")]
        Tier_35,

        [EnumDescription("36. Informację sporządził i wprowadził do bazy")]
        Tier_36,

        [EnumDescription("Inne")]
        Other = 37
    }

    /// <summary>
    /// Typ danych
    /// </summary>
    public enum EwidStatParameterDataType : short
    {
        /// <summary>
        /// Explicit values from 0 to 14. Integer = 0 is what an uninitialised field holds.
        /// </summary>
        [EnumDescription("Liczba stałoprzecinkowa")]
        Integer = 0,

        [EnumDescription("Liczba zmiennoprzecinkowa")]
        Float = 1,

        [EnumDescription("Wartość czasu")]
        DateTime = 2,

        [EnumDescription("Wartość tekstowa")]
        String = 3,

        [EnumDescription("Wartość logiczna")]
        Bool = 4,

        [EnumDescription("Wartość wyliczeniowa")]
        Enum = 5,

        [EnumDescription("Wartość katalogu/słownika")]
        Dictionary = 6,

        [EnumDescription("Wartość katalogu jednostek")]
        OU = 7,

        [EnumDescription("Wartość katalogu ADM")]
        ADM = 8,

        [EnumDescription("Lista obiektów")]
        List = 9,

        [EnumDescription("Referencja")]
        Reference = 10,

        [EnumDescription("Referencja zwrotna")]
        ReverseReference = 11,

        [EnumDescription("Tekst")]
        Text = 12,

        [EnumDescription("Kod pocztowy")]
        PostalCode = 13,

        [EnumDescription("Numer telefonu")]
        TelephoneNumber = 14
    }

    /// <summary>
    /// Management is 1 and MedicalCoordination follows implicitly as 2, so a field left at its
    /// default 0 holds neither.
    /// </summary>
    public enum MeldunekKierDzStatus : short
    {
        [EnumDescription("Kierownictwo")]
        Management = 1,

        [EnumDescription("Koordynacja medyczna")]
        MedicalCoordination
    }

    /// <summary>
    /// NoData is 0, and the other members take the separate bit values 1, 2 and 4.
    /// </summary>
    public enum MeldunekAFKind : short
    {
        /// <summary>
        /// NoData is the member marked EnumEwidIgnore. Each description here passes three texts: a
        /// short code such as A/Z first, then two longer wordings.
        /// </summary>
        [EnumDescription("AF", "Brak ustalonego rodzaju", "Brak ustalonego rodzaju")]
        [EnumEwidIgnore]
        NoData = 0x00,

        [EnumDescription("A/Z", "Złośliwy (A/Z)", "Alarm fałszywy złośliwy (A/Z)")]
        Malicious = 0x01,

        [EnumDescription("A/DW", "W dobrej wierze (A/DW)", "Alarm fałszywy w dobrej wierze (A/DW)")]
        GoodFaith = 0x02,

        [EnumDescription("A/IW", "Z instalacji wykrywania (A/IW)", "Alarm fałszywy z instalacji wykrywania (A/IW)")]
        AutomaticDetection = 0x04
    }

    /// <summary>
    /// LATEST_VERSION is a second name for 2, equal to VERSION_2. Comparisons with either name
    /// agree, but Enum.GetName or ToString for 2 may yield either name. Being a separate constant,
    /// it stays 2 when a higher version is added unless it is changed too.
    /// </summary>
    public enum MeldunekDataVersion
    {
        VERSION_0 = 0,
        VERSION_1 = 1,
        VERSION_2 = 2,

        LATEST_VERSION = 2
    }

    /// <summary>
    /// This enum holds one bit per version: VERSION_n is 1 shifted left by n, so VERSION_2 of
    /// MeldunekDataVersion corresponds to 0x04 here. With Flags, VERSION_0 | VERSION_2 is 0x05 and
    /// prints as "VERSION_0, VERSION_2". The value 0 has no member name.
    /// </summary>
    [Flags]
    public enum MeldunekDataVersionFlags : long
    {
        VERSION_0 = 0x01,
        VERSION_1 = 0x02,
        VERSION_2 = 0x04
    }

    /// <summary>
    /// Sizes are single bits 1, 2, 4 and 8 above NoData 0. As in MeldunekAFKind, the zero member
    /// carries EnumEwidIgnore and three description texts.
    /// </summary>
    public enum MeldunekFireSize : short
    {
        [EnumDescription("P", "Brak ustalonej wielkości", "Brak ustalonej wielkości")]
        [EnumEwidIgnore]
        NoData = 0x00,

        [EnumDescription("P/M", "Mały (P/M)", "Pożar mały (P/M)")]
        Small = 0x01,

        [EnumDescription("P/Ś", "Średni (P/Ś)", "Pożar średni (P/Ś)")]
        Medium = 0x02,

        [EnumDescription("P/D", "Duży (P/D)", "Pożar duży (P/D)")]
        Big = 0x04,

        [EnumDescription("P/BD", "Bardzo duży (P/BD)", "Pożar bardzo duży (P/BD)")]
        VeryBig = 0x08
    }

    /// <summary>
    /// Fire is set to 1, and MZ and AF follow implicitly as 2 and 3. A default 0 has no name.
    /// </summary>
    public enum MeldunekKind : short
    {
        [EnumDescription("Pożar (P)")]
        Fire = 1,

        [EnumDescription("Miejscowe zagrożenie (MZ)")]
        MZ,

        [EnumDescription("Alarm fałszywy (AF)")]
        AF
    }

    /// <summary>
    /// Levels rise from Migracja 0 through KM 4 and KW 6 to KG 8, so numeric comparison follows
    /// declaration order. The gaps mean that 1, 2, 3, 5 and 7 cast to unnamed values, for which
    /// Enum.IsDefined returns false.
    /// </summary>
    public enum MeldunekCheckLevel : short
    { 
        [EnumDescription("Poziom: Migracja")]
        Migracja = 0,

        [EnumDescription("Poziom: KM/KP")]
        KM = 4,

        [EnumDescription("Poziom: KW")]
        KW = 6,

        [EnumDescription("Poziom: KG")]
        KG = 8
    }
}
