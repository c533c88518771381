using System;
using System.Xml;
using Obvetor.Shared.Licencing.Certificates;

namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Interfejs magazynu certyfikatów
    /// </summary>
    public interface ICertStorage
    {
        /// <summary>
        /// Zdarzenie zgłaszane po zajściu Update w magazynie certyfikatów
        /// </summary>
        event EventHandler OnCertChanged;

        /// <summary>
        /// Id magazynu certyfikatu
        /// </summary>
        CertStorageKind StorageKind
        { get; }

        /// <summary>
        /// Nazwa magazynu certyfikatu (np. Osoba kontaktowa z firmy, która wydała certyfikat)
        /// </summary>
        string StorageName
        { get; }

        /// <summary>
        /// Opis magazynu certyfikatu (np. adres firmy, która wydała certyfikat)
        /// </summary>
        string StorageDesc
        { get; }

        /// <summary>
        /// Opis parametrów konfiguracyjnych magazynu certyfikatu
        /// </summary>
        CertConfig StorageConfig
        { get; }

        /// <summary>
        /// Aktualny tryb dostępu do magazynu
        /// </summary>
        AccessMode AccessMode
        { get; set; }

        /// <summary>
        /// Określa czy magazyn został zainicjowany
        /// </summary>
        bool IsInitialized
        { get; }

        /// <summary>
        /// Pobiera opis parametru konfiguracyjnego
        /// </summary>
        /// <param name="paramKey">Klucz parametru</param>
        /// <returns>Opis parametru</returns>
        string GetParamDescription(string paramKey);

        /// <summary>
        /// Autoryzuje dostęp do magazynu
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        AccessMode Auth(CertAuthToken token);

        /// <summary>
        /// Umieszcza certyfikat w magazynie używając obiektu XML
        /// </summary>
        /// <param name="containerXML"></param>
        /// <param name="forceUpdate">Gdy True to wystąpi OnCertChange, Gdy False OnCertChange wystąpi 
        /// wtedy i tylko wtedy gdy nastąpi duży update danych</param>
		void PutCertXML(XmlDocument containerXML, bool forceUpdate);

        /// <summary>
        /// Ustawia (i inicjuje jeśli trzeba) magazyn certyfikatu
        /// </summary>
        /// <param name="config">Konfiguracja magazynu certyfikatów</param>
        void Setup(CertConfig config);

        /// <summary>
        /// Inicjuje magazyn z możliwością pominięcia wczytania danych
        /// </summary>
        /// <param name="configParams"></param>
        void Setup(CertConfig configParams, bool skipLoad);

        /// <summary>
        /// Zwraca wykaz ID użytkowników dla których jeest magazyniony 
        /// certyfikat
        /// </summary>
        /// <returns></returns>
        long[] GetUsers();

        /// <summary>
        /// Pobiera dane certyfikatowe z magazynu
        /// </summary>
        /// <param name="userID">ID użytkownika, którego dotyczy certyfikat</param>
        /// <returns></returns>
        IUserCertData GetUserCertData(long userID);

        /// <summary>
        /// Liczba licencji nie licencjonowanych konkretnym stanowiskiem
        /// </summary>
        /// <returns></returns>
        int GetNotPerStandLicencesCount();
    }
}
