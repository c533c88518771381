using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix.DAO.Facade;
using System.Data;
namespace Obvetor.ObraTix.DataModelFacades
{
    /// <summary>
    /// Implementowane przez obiekt udostępniający fabryki serwisów biznesowych oraz obiektów dostępu do danych.
    /// Udostępnia dodatkowo informacje związane z sesją w ramach której nawiązuje połączenie z bazą, po czym:
    /// 1. wszystkie operacje na bazie w ramach danej sesji wykonywane są w ramach tej samej transakcji (w ramach jednego połączenia z bazą)
    /// 2. po zakończeniu sesji połączenie z bazą jest zamykane, a wprowadzone zmiany zapamiętane
    /// 3. dostępne są operaje pośrednie do obiektu dostępu do bazy danych
    /// </summary>
    public interface IFactoryProvider
    {
		/// <summary>
		/// Zmiana statusu połączenia z bazą danych
		/// </summary>
		event StateChangeEventHandler ConnectionStateChanged;
        /// <summary>
        /// Błąd połączenia do bazy danych
        /// </summary>
        event ConnectionErrorEventHandler ConnectionError;
		/// <summary>
		/// Nazwa użytkownika używanego do nawiązywania połączenia z bazą danych
		/// </summary>
        string DBUser { get; set; }
		/// <summary>
		/// Hasło użytkownika używanego do nawiązywania połączenia z bazą danych
		/// </summary>
        string DBPass { get; set; }
		/// <summary>
		/// Ścieżka do pliku bazy danych
		/// </summary>
        string DBPath { get; set; }
        /// <summary>
        /// Adres IP serwera bazy danych.
        /// </summary>
        string DBIpAddress { get; set; }
		/// <summary>
		/// Tryb logowania zapewniający zgodność z poprzednimi konwersjami VAX&lt;-&gt;oraclePC
		/// </summary>
        bool LoginMode { get; set; }
		/// <summary>
		/// Częstotliwość synchronizacji zegara lokalnego z zegarem bazy danych (czas w milisekundach)
		/// UWAGA: zmiana ta nie odniesie skutków, jeśli synchronizacja zacznie się odbywać przed
		/// jej wprowadzeniem.
		/// </summary>
        int TimeSynchronizationInterval { get; set; }
        /// <summary>
        /// Nazwa bazy danych
        /// </summary>
        string DBName { get; }
		/// <summary>
		/// Wskazuje, czy baza danych została już przez nas zainicjowana
		/// </summary>
		bool DBInitilized { get; }
        /// <summary>
        /// Port bazy danych
        /// </summary>
        int DBPort { get; set; }
        /// <summary>
        /// Id jednostki hierarchii PROD, dla której uruchamiany jest DataModel (dla OBVETOR-DB = SK)
        /// </summary>
        int DBProd { get; }
        /// <summary>
        /// Dostawca bazy danych
        /// </summary>
        ObvetorDBProviderKind DBProviderKind { get; }

		/// <summary>
		/// Metoda zwraca fabrykę serwisów biznesowych
		/// </summary>
		/// <returns>Służący do tworzenia serwisów</returns>
		IBaseServicesFactory GetServicesFactory();
		/// <summary>
		/// Metoda zwraca fabrykę obiektów dostępu do danych
		/// </summary>
		/// <returns>Służąca do tworzenia obeiktów służących do dostępu do baz danych</returns>
		IDAOFactory GetDAOFactory();
		/// <summary>
		/// Obiekt dostępu do bazy danych
		/// </summary>
		/// <returns>Obiekt dostępu do danych</returns>
		IGenericDBAccess GetDBAccess();
        /// <summary>
        /// Metoda powoduje zamknięcie połączenia do bazy danych zachowując aktualne informacje i parametry połączenia
        /// </summary>
        void CloseDBAccess();
    }
}
