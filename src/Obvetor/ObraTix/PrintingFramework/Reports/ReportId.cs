namespace Obvetor.ObraTix.PrintingFramework.Reports
{
    /// <summary>
    /// Lista raportów
    /// </summary>
    public enum ReportId : long
    {
        /// <summary>
        /// Baza adresów telefonicznych
        /// </summary>
        BAZA_TEL = 14064100001,

        /// <summary>
        /// Raport "Meldunek"
        /// </summary>
        MELDUNEK = 14074100001,

        /// <summary>
        /// Raport "Zestawienie rejestru zgłoszeń według ksrg i dominanty"
        /// </summary>
        ZEST_001 = 14084100001,
        /// <summary>
        /// Raport "Zestawienie rejestru zgłoszeń według powodów wezwań i dominanty"
        /// </summary>
        ZEST_002 = 14094100001,
        /// <summary>
        /// Raport "Zestawienie rejestru zgłoszeń według lokalizacji zdarzeń"
        /// </summary>
        ZEST_003 = 14104100001,
        /// <summary>
        /// Raport "Zestawienie rejestru zgłoszeń według komendantów zdarzeń"
        /// </summary>
        ZEST_004 = 14114100001,
        /// <summary>
        /// Raport "Zestawienie rejestru zgłoszeń według komendantów akcji"
        /// </summary>
        ZEST_005 = 14124100001,
        /// <summary>
        /// Raport "Zestawienie rejestru zgłoszeń według Wozów bojowych"
        /// </summary>
        ZEST_006 = 14134100001,
        /// <summary>
        /// Raport "Lista sił i środków"
        /// </summary>
        ZEST_007 = 14144100001,
        /// <summary>
        /// Raport "Lista działań strażaków" (zwany też "Lista sił i środków ze zdarzenia")
        /// </summary>
        ZEST_008 = 14154100001,

        /// <summary>
        /// Raport "Zestawienie zdarzenia"
        /// </summary>
        ZEST_009 = 14164100001,

        /// <summary>
        /// Raport "Zestawienie samowoli"
        /// </summary>
        ZEST_010 = 14174100001,

        /// <summary>
        /// Raport "Zestawienie pożary w garażach"
        /// </summary>
        ZEST_011 = 14184100001,

        /// <summary>
        /// Raport "Zestawienie pożary w budynkach zamieszkania"
        /// </summary>
        ZEST_012 = 14194100001,
        /// <summary>
        /// Raport "Zestawienie pożary w budynkach wielorodzinnych"
        /// </summary>
        ZEST_013 = 14204100001,
        /// <summary>
        /// Raport "Zestawienie pożary w budynkach jednorodzinnych"
        /// </summary>
        ZEST_014 = 14214100001,
        /// <summary>
        /// Raport "Zestawienie podtopienia mieszkań jednorodzinne"
        /// </summary>
        ZEST_015 = 14224100001,
        /// <summary>
        /// Raport "Zestawienie podtopienia mieszkań wielorodzinne"
        /// </summary>
        ZEST_016 = 14234100001,
        /// <summary>
        /// Raport "Zestawienie usuwanie skutków podtopienia ujęcia wody"
        /// </summary>
        ZEST_017 = 14244100001,
        /// <summary>
        /// Raport "Zestawienie pożary obiektów inwentarskich"
        /// </summary>
        ZEST_018 = 14254100001,
        /// <summary>
        /// Raport "Zestawienie pożary obiektów magazynowych"
        /// </summary>
        ZEST_019 = 14264100001,
        /// <summary>
        /// Raport "Zestawienie pożary obiektów gospodarczych"
        /// </summary>
        ZEST_020 = 14274100001,
        /// <summary>
        /// Raport "Zestawienie pożary obiektów budowlanych"
        /// </summary>
        ZEST_021 = 14284100001,

        /// <summary>
        /// Raport "Zestawienie pożary łąk i lasów"
        /// </summary>
        ZEST_022 = 14294100001,

        /// <summary>
        /// Raport "Zestawienie usuwanie zagrożeń na drogach publicznych"
        /// </summary>
        ZEST_023 = 14304100001,

        /// <summary>
        /// Raport "Zestawienie kolizje samochodowe jednopojazdowe"
        /// </summary>
        ZEST_024 = 14314100001,

        /// <summary>
        /// Raport "Zestawienie kolizje samochodowe wielopojazdowe"
        /// </summary>
        ZEST_025 = 14324100001,

        /// <summary>
        /// Raport "Zestawienie wypadki samochodowe jednopojazdowe"
        /// </summary>
        ZEST_026 = 14334100001,

        /// <summary>
        /// Raport "Zestawienie wypadki samochodowe wielopojazdowe"
        /// </summary>
        ZEST_027 = 14344100001,

        /// <summary>
        /// Raport "Zestawienie pomoc medyczna transport medyczny"
        /// </summary>
        ZEST_028 = 14354100001,

        /// <summary>
        /// Raport "Zestawienie pomoc medyczna NFZ"
        /// </summary>
        ZEST_029 = 14364100001,

        /// <summary>
        /// Raport "Zestawienie pomoc medyczna medycyna pracy"
        /// </summary>
        ZEST_030 = 14374100001,

        /// <summary>
        /// Raport "Zestawienie usuwanie skutków kradzieży"
        /// </summary>
        ZEST_031 = 14384100001,

        /// <summary>
        /// Raport "Zestawienie usuwanie skutków udaremniony usunąć skutki kradzieży"
        /// </summary>
        ZEST_032 = 14394100001,

        /// <summary>
        /// Raport "Zestawienie usuwanie skutków napadu"
        /// </summary>
        ZEST_033 = 14404100001,

        /// <summary>
        /// Raport "Zestawienie usuwanie skutków udaremniony usunąć skutki napadu"
        /// </summary>
        ZEST_034 = 14414100001,

        //------- ZESTAWIENIA NOWE DLA DZIAŁAŃ RATOWNICZYCH -------

        /// <summary> 
        /// Raport "Zestawienie zgloszen wg obszarow"
        /// </summary>
        ZEST_035 = -1,

        /// <summary>
        /// Raport "Zestawienie powodow wezwan"
        /// </summary>
        ZEST_036 = -1,

        /// <summary>
        /// Raport "Zestawienie wykorzystania sil i srodkow"
        /// </summary>
        ZEST_038 = -1,

        /// <summary>
        /// Raport "Zestawienie wplywu czasu na czas działania"
        /// </summary>
        ZEST_039 = -1,

        /// <summary>
        /// Raport "Zestawienie uzytkownika"
        /// </summary>
        ZEST_USER = -1
    }
}
