using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.EWID
{
    /// <summary>
    /// Each value is stored as a short, so the numbers are the persisted codes and must not be
    /// renumbered.
    /// </summary>
    public enum ReportLogKind : short
    {
        /// <summary>
        /// Akcja wykonania
        /// </summary>
        Execution = 0,

        /// <summary>
        /// Akcja wydruku
        /// </summary>
        Print = 1,

        /// <summary>
        /// Akcja eksportu
        /// </summary>
        Export = 2,

        /// <summary>
        /// Akcja prewiew
        /// </summary>
        Preview = 3,

        /// <summary>
        /// Akcja wykonana zostaje w trybie m2m fax2email
        /// </summary>
        Fax2Email = 4
    }

    /// <summary>
    /// Instancja typu kategorii ZL
    /// </summary>
    public enum MeldunekZLKind : short
    {
        /// <summary>
        /// Brak
        /// </summary>
        [EnumDescription("Brak")]
        NoThreat = 0,

        /// <summary>
        /// ZL I
        /// </summary>
        [EnumDescription("ZL I")]
        ZL1 = 1,

        /// <summary>
        /// ZL II
        /// </summary>
        [EnumDescription("ZL II")]
        ZL2 = 2,

        /// <summary>
        /// ZL III
        /// </summary>
        [EnumDescription("ZL III")]
        ZL3 = 3,

        /// <summary>
        /// ZL IV
        /// </summary>
        [EnumDescription("ZL IV")]
        ZL4 = 4,

        /// <summary>
        /// ZL V
        /// </summary>
        [EnumDescription("ZL V")]
        ZL5 = 5
    };

    /// <summary>
    /// Instancja typu Drukowania
    /// <para>FullGraphical, - Wydruk pełny - graficzny</para>
    /// <para>ShortText, - Wydruk skrócony - tekstowy</para>
    /// <para>NoPrint, - Bez wydruku</para>
    /// <para>FullText - Wydruk pełny - tekstowy</para>
    /// </summary>
    public enum MeldunekPrintType : short
    {
        /// <summary>
        /// Wydruk pełny - graficzny
        /// </summary>
        [EnumDescription("Wydruk pełny - graficzny")]
        FullGraphical = 0,

        /// <summary>
        /// Wydruk skrócony - tekstowy
        /// </summary>
        [EnumDescription("Wydruk skrócony - tekstowy")]
        ShortText = 1,

        /// <summary>
        /// Bez wydruku
        /// </summary>
        [EnumDescription("Bez wydruku")]
        NoPrint = 2,

        /// <summary>
        /// Wydruk pełny - tekstowy
        /// </summary>
        [EnumDescription("Wydruk pełny - tekstowy")]
        FullText = 3
    };

    /// <summary>
    /// Instancja typu zgody na przetwarzanie danych
    /// <para>NoData, - Brak danych o zgodzie na przetwarzanie</para>
    /// <para>Disagree, - Brak zgody na przetwarzanie</para>
    /// <para>Agree - Zgoda na przetwarzanie</para>
    /// </summary>
    public enum MeldunekPersonalDataCollectKind : short
    {
        /// <summary>
        /// Brak danych o zgodzie na przetwarzanie
        /// </summary>
        [EnumDescription("Brak danych o zgodzie na przetwarzanie")]
        NoData = 0,

        /// <summary>
        /// Brak zgody na przetwarzanie
        /// </summary>
        [EnumDescription("Brak zgody na przetwarzanie")]
        Disagree = 1,

        /// <summary>
        /// Zgoda na przetwarzanie
        /// </summary>
        [EnumDescription("Zgoda na przetwarzanie")]
        Agree = 2
    }

    /// <summary>
    /// Instancja typu wielkości MZ
    /// <para>MZ - blank</para>
    /// <para>MZ/M - Małe (MZ/M)</para>
    /// <para>MZ/L - Lokalne (MZ/L)</para>
    /// <para>MZ/Ś - Średnie (MZ/Ś)</para>
    /// <para>MZ/D - Duże (MZ/D)</para>
    /// <para>MZ/K - Gigantyczne lub klęska żywiołowa (MZ/K)</para>
    /// </summary>
    public enum MeldunekMZSize : short
    {
        /// <summary>
        /// Brak wielkości
        /// </summary>
        [EnumEwidIgnore]
        [EnumDescription("MZ", "Brak ustalonej wielkości", "Brak ustalonej wielkości")]
        NoData = 0,

        /// <summary>
        /// Małe (MZ/M)
        /// </summary>
        [EnumDescription("MZ/M", "Małe (MZ/M)", "Miejscowe zagrożenie małe (MZ/M)")]
        Small = 1,

        /// <summary>
        /// Lokalne (MZ/L)
        /// </summary>
        [EnumDescription("MZ/L", "Lokalne (MZ/L)", "Miejscowe zagrożenie lokalne (MZ/L)")]
        Local = 2,

        /// <summary>
        /// Średnie (MZ/Ś)
        /// </summary>
        [EnumDescription("MZ/Ś", "Średnie (MZ/Ś)", "Miejscowe zagrożenie średnie (MZ/Ś)")]
        Medium = 4,

        /// <summary>
        /// Duże (MZ/D)
        /// </summary>
        [EnumDescription("MZ/D", "Duże (MZ/D)", "Miejscowe zagrożenie duże (MZ/D)")]
        Big = 8,

        /// <summary>
        /// Gigantyczne lub klęska żywiołowa (MZ/K)
        /// </summary>
        [EnumDescription("MZ/K", "Gigantyczne lub klęska żywiołowa (MZ/K)", "Miejscowe zagrożenie gigantyczne lub klęska żywiołowa (MZ/K)")]
        Disaster = 16
    }

    /// <summary>
    /// The descriptions read as a yes/no answer: Rescue shows "Tak" and NotRescue shows "Nie", with
    /// zero meaning no answer given.
    /// </summary>
    public enum MeldunekOperationType : short
    {
        /// <summary>
        /// Zero is the default of the enum, so an unset field reads as not determined rather than
        /// as either answer.
        /// </summary>
        [EnumDescription("Nie określono")]
        NoData = 0,

        [EnumDescription("Tak")]
        Rescue = 1,

        [EnumDescription("Nie")]
        NotRescue = 2
    }

    /// <summary>
    /// Woman is zero, so an unset value of this type reads as Woman; there is no unknown member.
    /// </summary>
    public enum MeldunekRanniSex : short
    {
        /// <summary>
        /// Kobieta
        /// </summary>
        [EnumDescription("Kobieta")]
        Woman = 0,

        /// <summary>
        /// Mężczyzna
        /// </summary>
        [EnumDescription("Mężczyzna")]
        Man = 1
    }

    /// <summary>
    /// Injured is zero, so an unset value of this type reads as injured rather than as a death.
    /// </summary>
    public enum MeldunekRanniState : short
    {
        /// <summary>
        /// Osoba ranna
        /// </summary>
        [EnumDescription("Osoba ranna")]
        Injured = 0,

        /// <summary>
        /// Ofiara śmiertelna
        /// </summary>
        [EnumDescription("Ofiara śmiertelna")]
        Death = 1
    }
}
