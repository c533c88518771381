using System;
using System.Collections.Generic;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Lista aplikacji, które są obsługiwane licencjami
    /// </summary>
    public enum LicencedApp
    {
        /// <summary>
        /// These values are numeric IDs and are compared directly against certificate IDs, so they
        /// must not be renumbered.
        /// </summary>
        SWD = 1,
        Zestawienia = 2,
        Mapa = 3,
        MapaMini = 15,

        /// <summary>
        /// The licences that the start sequence (026) asks of the BSIS, KAS and KWPSP clients; no value
        /// above stands for them, so they follow on. A certificate must name them to let those clients in.
        /// </summary>
        BSIS,
        ECN,
        WLC
    }

    /// <summary>
    /// Lista modułów występujących w aplikacjach
    /// </summary>
    public enum LicencedModule
    {
        /// <summary>
        /// The module values are not in order and have gaps. Each one is an ID compared against
        /// certificate data, so keep existing numbers when adding a module.
        /// </summary>
        MAPS_ROUTING = 26,
        MAPS_GPS_HISTORY = 37,
        MAPS_WMS_GEOPORTAL = 51,
        MAPS_DRIVE_AREA = 52,
        MAPS_GEOCODING = 53,
        MAPS_SQL_SERVER = 72,
        MAPS_EDITABLE_USER_LAYERS=73,

		AVLU = 49,
        AVLU_TERMINALS = 54,

        SI_WCPR_REPORTS = 75,

        AVLU25 = 76,
        AVLU_TERMINALS25 = 77,
        AVLU_GPS_CHILD_UNITS = 78,
        AVLU_GPS_OTHER_UNITS = 79,

        AVLU25_GPS_OTHER_UNITS = 105,

        SWD_ST_PLUS = 80,

        MAPS_MIDERIO_SERVER = 97,
        MAPS_LAYER_TEMPLATES = 98, 

        SWD_CI_EXT = 99,

        SIWCPR_W2 = 81,
        SIWCPR_W1_MOD = 82
 
    }

    /// <summary>
    /// Określa sposób używania licencji danej aplikacji
    /// </summary>
    public enum LicenceKind
    {
        /// <summary>
        /// The members have no explicit values, so they number 0, 1 and 2 in order. Inserting a
        /// member shifts any value stored as a number.
        /// </summary>
        lkUnlimited,           // licencja nieograniczona 
        lkConcurentCountLimit, // maksymalna liczba jednoczesnych użytkowników
        lkPerStandCountLimit   // jedna licencja na wskazanej liczbie stanowisk
    }

    /// <summary>
    /// Certyfikat Aplikacji
    /// </summary>
    public interface IAppCertificate : ICertificate
    {
        /// <summary>
        /// Sposób używania
        /// </summary>
        LicenceKind LicenceKind
        {
            get;
        }

        /// <summary>
        /// Wartość licencji (w zależności od LicenceKind):
        /// lkUnlimited -> -1
        /// lkConcurentCountLimit -> maks. liczba natrzymałych licencji
        /// lkPerStandCountLimit -> maks. liczba stanowisk
        /// </summary>
        int LicenceValue
        {
            get;
        }

        /// <summary>
        /// Pobiera ceryfikaty modułów
        /// </summary>
        /// <param name="mod">ID modułu</param>
        /// <param name="current">Aktualny czas na lokalnej maszynie</param>
        /// <returns></returns>
        List<IModuleCertificate> GetModCerts(LicencedModule mod, DateTime current);

        /// <summary>
        /// Pobiera ceryfikaty modułów
        /// </summary>
        /// <param name="mod">ID modułu</param>
        /// <param name="current">Aktualny czas na lokalnej maszynie</param>
        /// <returns></returns>
        List<IModuleCertificate> GetModCerts(int modID, DateTime current);

        /// <summary>
        /// Określa czy w certyfikacie znajduje się podany moduł
        /// </summary>
        /// <param name="mod">ID szukanego modułu</param>
        /// <param name="modVersion"></param>
        /// <param name="current">Aktualny czas na lokalnej maszynie</param>
        /// <returns>True - jest certyfikat, False - brak certyfikatu</returns>
        bool ContainsModCert(LicencedModule mod, string modVersion, DateTime current);

        /// <summary>
        /// Określa czy w certyfikacie znajduje się podany moduł
        /// </summary>
        /// <param name="modID">ID szukanego modułu</param>
        /// <param name="modVersion"></param>
        /// <param name="current">Aktualny czas na lokalnej maszynie</param>
        /// <returns>True - jest certyfikat, False - brak certyfikatu</returns>
        bool ContainsModCert(int modID, string modVersion, DateTime current);

        /// <summary>
        /// Określa czy podane stanowisko znajduje się na liście stanowisk licencjonowanych
        /// żądaną aplikacją
        /// </summary>
        /// <param name="machineID">ID fizycznie istniejącego stanowiska (brany jest pod uwagę 
        /// tylko gdy jest licencja LicenceKind.lkPerStandCountLimit)</param>
        /// <param name="current">Aktualny czas na lokalnej maszynie</param>
        /// <returns></returns>
        bool ContainsCertStand(string machineID, DateTime current);
    }
}
