using System;
using System.Collections.Generic;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Interfejs dla certyfikatu danego użytkownika
    /// </summary>
    public interface IUserCertData
    {
        /// <summary>
        /// ID dla certyfikowanego użytkownika
        /// </summary>
        long UserID
        {
            get;
        }

        /// <summary>
        /// Sprawdza czy certyfikat zawiera specyfikację dla podanej aplikacji 
        /// </summary>
        /// <param name="appID">Szukana aplikacji</param>
        /// <param name="appVersion">Wersja aplikacji</param>
        /// <param name="current">Aktualny czas</param>
        /// <returns>True - znajduje się, False - nie znadjuje się</returns>
        bool ContainsAppCert(int appID, string appVersion, DateTime current);

        /// <summary>
        /// Sprawdza czy certyfikat zawiera specyfikację dla podanej aplikacji 
        /// </summary>
        /// <param name="appID">Szukana aplikacji</param>
        /// <param name="appVersion">Wersja aplikacji</param>
        /// <param name="current">Aktualny czas</param>
        /// <returns>True - znajduje się, False - nie znadjuje się</returns>
        bool ContainsAppCert(LicencedApp appID, string appVersion, DateTime current);
        
        /// <summary>
        /// Określa czy w certyfikacie znajduje się podany moduł
        /// </summary>
        /// <param name="modID">ID szukanego modułu</param>
        /// <param name="modversion">Wersja modułu</param>
        /// <param name="current">Aktualny czas</param>
        /// <returns>True - jest certyfikat, False - brak certyfikatu</returns>
        bool ContainsModCert(int modID, string modversion, DateTime current);

        /// <summary>
        /// Określa czy w certyfikacie znajduje się podany moduł
        /// </summary>
        /// <param name="modID">ID szukanego modułu</param>
        /// <param name="modversion">Wersja modułu</param>
        /// <param name="current">Aktualny czas</param>
        /// <returns>True - jest certyfikat, False - brak certyfikatu</returns>
        bool ContainsModCert(LicencedModule modID, string modversion, DateTime current);

        /// <summary>
        /// Pobiera ceryfikaty modułów
        /// </summary>
        /// <param name="mod">ID modułu</param>
        /// <param name="current">Aktualny czas</param>
        /// <returns></returns>
        List<IModuleCertificate> GetModCerts(LicencedApp app, LicencedModule mod, DateTime current);

        /// <summary>
        /// Pobiera ceryfikaty modułów
        /// </summary>
        /// <param name="mod">ID modułu</param>
        /// <param name="current">Aktualny czas</param>
        /// <returns></returns>
        List<IModuleCertificate> GetModCerts(int appID, int modID, DateTime current);

        /// <summary>
        /// Określa sposób używania licencji na podaną aplikację
        /// </summary>
        /// <param name="appID"></param>
        /// <returns></returns>
        LicenceKind GetAppLicenceKind(int appID);

        /// <summary>
        /// Określa sposób używania licencji na podaną aplikację
        /// </summary>
        /// <param name="appID"></param>
        /// <returns></returns>
        LicenceKind GetAppLicenceKind(LicencedApp appID);

        /// <summary>
        /// Określa zależnie od trybu licencji czy można uruchomić aplikację na podanym stanowisku
        /// </summary>
        /// <param name="appID">ID App do sprawdzenia</param>
        /// <param name="clientDestination">ID Klienckiego OU</param>
        /// <param name="current">Aktualny czas na stacji klienta</param>
        /// <returns>True - wszystko OK, False - Nie można uruchomić takiej aplikacji</returns>
        bool CanRunApp(int appID, string clientDestination, DateTime current);

        /// <summary>
        /// Określa zależnie od trybu licencji czy można uruchomić aplikację na podanym stanowisku
        /// </summary>
        /// <param name="appID">ID App do sprawdzenia</param>
        /// <param name="clientDestination">ID Klienckiego OU</param>
        /// <param name="current">Aktualny czas na stacji klienta</param>
        /// <returns>True - wszystko OK, False - Nie można uruchomić takiej aplikacji</returns>
        bool CanRunApp(LicencedApp appID, string clientDestination, DateTime current);
    }
}
