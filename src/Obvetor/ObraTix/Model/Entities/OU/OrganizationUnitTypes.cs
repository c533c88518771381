using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Typ Jednostki
    /// </summary>
    public enum OrganizationUnitTypes : long
    {
        /// <summary>
        /// Komenda Główna
        /// </summary>
        [EnumDescription("KG", "Komenda Główna", "Komenda Główna")]
        KG = 614100001,
        /// <summary>
        /// Komenda Wojewódzka
        /// </summary>
        [EnumDescription("KW", "Komenda Wojewódzka", "Komenda Wojewódzka")]
        KW = 624100001,
        /// <summary>
        /// PRDZ: KM/KP
        /// </summary>
        [EnumDescription("KM/KP", "Komenda Miejska/Komenda Powiatowa", "Komenda Miejska/Komenda Powiatowa")]
        KM_KP = 634100001,
        /// <summary>
        /// JRG
        /// </summary>
        [EnumDescription("JRG", "Jednostka Ratowniczo-Gaśnicza", "Jednostka Ratowniczo-Gaśnicza")]
        JRG = 644100001,
        /// <summary>
        /// PJRG
        /// </summary>
        [EnumDescription("PJRG", "Posterunek JRG", "Posterunek JRG")]
        PJRG = 654100001,
        /// <summary>
        /// Szkoła i Ośrodek Szkolenia
        /// </summary>
        [EnumDescription("SiOS", "Szkoła i Ośrodek Szkolenia", "Szkoła i Ośrodek Szkolenia")]
        SiOS = 664100001,
        /// <summary>
        /// Sztab
        /// </summary>
        [EnumDescription("Sztab", "Sztab tymczasowy", "Sztab tymczasowy")]
        Sztab = 674100001,
        /// <summary>
        /// Zakładowa Straż Pożarna
        /// </summary>
        [EnumDescription("ZSP", "Zakładowa Straż Pożarna", "Zakładowa Straż Pożarna")]
        ZSP = 684100001,
        /// <summary>
        /// Ochotnicza Straż Pożarna
        /// </summary>
        [EnumDescription("OSP", "Ochotnicza Straż Pożarna spoza KSRG", "Ochotnicza Straż Pożarna spoza KSRG")]
        OSP = 694100001,
        /// <summary>
        /// Ochotnicza Straż Pożarna w KSRG
        /// </summary>
        [EnumDescription("OSP KSRG", "Ochotnicza Straż Pożarna w KSRG", "Ochotnicza Straż Pożarna w KSRG")]
        OSP_KSRG = 704100001,
        /// <summary>
        /// Inny typ jednostki
        /// </summary>
        [EnumDescription("Inny", "Inny typ jednostki", "Inny typ jednostki")]
        Other = 1234100001,

        /// <summary>
        /// Posterunek OSP
        /// </summary>
        [EnumDescription("POSP", "Posterunek OSP spoza KSRG", "Posterunek OSP spoza KSRG")]
        POSP = 6764100001,
        /// <summary>
        /// Posterunek OSP w KSRG
        /// </summary>
        [EnumDescription("POSP KSRG", "Posterunek OSP w KSRG", "Posterunek OSP w KSRG")]
        POSP_KSRG = 6774100001
    }
    /// <summary>
    /// Rola pełniona przez jednostkę
    /// </summary>
    public enum OrganizationUnitServices : long
    {
        /// <summary>
        /// PSP
        /// </summary>
        PSP = 594100001,
        /// <summary>
        /// Service has no description attribute, unlike its neighbouring members.
        /// </summary>
        Service = 1774100001,
        /// <summary>
        /// Pogotowie
        /// </summary>
        Emergency = 11884100001,
        /// <summary>
        /// Policja
        /// </summary>
        Police = 11894100001,
        /// <summary>
        /// Straż Miejska
        /// </summary>
        CityGuard = 11904100001,
        /// <summary>
        /// Pogotowie Gazowe
        /// </summary>
        GasEmergency = 12034100001,
        /// <summary>
        /// Pogotowie Energetyczne
        /// </summary>
        ElectricityEmergency = 12044100001,
        /// <summary>
        /// Pogotowie Wodociągowe
        /// </summary>
        WaterSupplyEmergency = 12054100001,
        /// <summary>
        /// SI WCPR
        /// </summary>
        SIWCPR = 19454100001
    }
}
