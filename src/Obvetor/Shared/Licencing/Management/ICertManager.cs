using Obvetor.Shared.Licencing.Certificates;
using Obvetor.DBAccess.Facade;

namespace Obvetor.Shared.Licencing.Management
{
    /// <summary>
    /// Menadżer certyfikatów używany przez poszczególne firmy oferujące certyfikacje RZ-P
    /// Dane certyfikacyjne firm certyfikujących
    /// </summary>
    public interface ICertManager
    {
        /// <summary>
        /// Konfiguracja certyfikującego
        /// </summary>
        CertConfig Config
        { get; }

        /// <summary>
        /// Identyfikator miejsca, w którym są przechowywane certyfikaty
        /// </summary>
        CertStorageKind StorageKind
        { get; }

        /// <summary>
        /// ID firmy do której należy certyfikaty
        /// </summary>
        long CustomerID
        { get; }

        /// <summary>
        /// Nazwa magazynu certyfikatów
        /// </summary>
        string StorageName
        { get; }

        /// <summary>
        /// Opis magazynu certyfikatu określonego przez klienta
        /// </summary>
        string StorageDescription
        { get; }

        /// <summary>
        /// Szeregowanie konfiguracji
        /// </summary>
        void SaveConfig();

        /// <summary>
        /// Pobiera certyfikat dla użytkownika o podanych ID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        IUserCertData GetCert(long userID);

        /// <summary>
        /// Inicjacja dostępu do bazy certyfikatów
        /// </summary>
        /// <param name="db">Obiekt dostępowy do bazy danych</param>
        void InitDBAccess(IGenericDBAccess db);
    }
}
