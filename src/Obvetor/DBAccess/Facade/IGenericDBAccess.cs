using System;
using System.Data;
using System.Collections.Generic;
using Obvetor.DBAccess.Implementation;

namespace Obvetor.DBAccess.Facade
{
    /// <summary>
    /// Delegat przechowujacy informacje o rodzaju zdarzenia.
    /// </summary>
    public delegate void ConnectionErrorEventHandler(object sender, ExceptionEventArgs eventArgs);

	/// <summary>
	/// Common facade over all supported engines. Callers pass in the connections, commands and
	/// transactions it returns, so each object must come from the same implementation.
	/// </summary>
	public interface IGenericDBAccess
	{
        event StateChangeEventHandler ConnectionStateChanged;
        /// <summary>
        /// Raised through RaiseConnectionError. TimeChecker also raises it when a server time query
        /// fails.
        /// </summary>
        event ConnectionErrorEventHandler ConnectionError;

        /// <summary>
        /// nazwa bazy danych dostepu
        /// </summary>
        string DBName
        {
            get;
        }

        #region Metody i parametry systemowe
        bool Initialized
        {
            get;
        }

        string ConnectionString
        {
            get;
        }

        ObvetorDBProviderKind ProviderKind
        {
            get;
        }

        int MaxPoolConnectionCount
        {
            get;
        }

        string ApplicationName
        {
            get;
            set;
        }

        /// <summary>
        /// When set, an empty string is presumably sent as database NULL; the behaviour lives in
        /// implementations not shown here.
        /// </summary>
        bool TreatEmptyStringAsNull
        {
            get;
            set;
        }

        bool UseSWD3TimeChecking
        {
            get;
            set;
        }

        /// <summary>
        /// Ustala czas wyznaczony dla jednego odwołania 
        ///  rezerwacja czasu trwania operacji.
        /// </summary>
        int Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// In seconds, as passed to TimeChecker.Initialize.
        /// </summary>
        int TimeSynchronizationInterval
        {
            get;
            set;
        }

        /// <summary>
        /// flaga inicjujaca ewentualna zmiane uprawnien sesji sql na wylacznie odczyt (tylko dla Firebird)
        /// </summary>
        bool CommunicatorReaderUser
        {
            get;
            set;
        }

        /// <summary>
        /// logowanie metod wywyolywanych za posrednictwem DBAccessa do pliku
        /// </summary>
        string LogFile
        {
            get;
            set;
        }
        #endregion

        #region Metody obsługi połączenia
        /// <summary>
        /// Zamyka wszystkie otwarte połączenia z bazą danych
        /// </summary>
        void Close();

        void StartCheckConnectionsThread();

        void CheckDbConnection();

        /// <summary>
        /// Generuje zdarzenie braku połączenia z bazą danych (poprzez wywołanie delegata).
        /// </summary>
        /// <param name="sender">object wywołujący zdarzenie.</param>
        /// <param name="e">wyjątek rejestrujący to zdarzenie.</param>
        void RaiseConnectionError(object sender, Exception e);
        #endregion

        /// <summary>
        /// Zwraca identyfikator wykorzystujac mechanizm sekwencji dostepny dla aktualnej bazy danych
        /// </summary>
        long GetId();
        /// <summary>
        /// Inizjalizuje obiekt
        /// </summary>
        void Initialize();

        int GetDBProd();

        /// <summary>
        /// Pairs with the DBWrongApplicationVersionException built from a server error.
        /// </summary>
        bool IsAppVersionAllowed(string appName, string appVerson);

        /// <summary>
        /// Time based on the server clock and kept monotonic; a backward jump of more than 60 s
        /// throws TimeCrashException.
        /// </summary>
        DateTime GetBusinessTime();

        /// <summary>
        /// Wymuszenie synchronizacji czasu
        /// </summary>
        void ForceTimeSynchronization();

        // metody dodaja parametry do polecenia cmd
        void AddParameter(string name, object val, DbType dbaType, IDbCommand cmd);
        void AddParameter(string name, bool val, IDbCommand cmd);
        void AddParameter(string name, bool? val, IDbCommand cmd);
        void AddParameter(string name, ushort? val, IDbCommand cmd);
        void AddParameter(string name, uint? val, IDbCommand cmd);
        void AddParameter(string name, object val, DbType dbaType, ParameterDirection direction, IDbCommand cmd);
        void AddParameter(string name, DbType dbaType, ParameterDirection direction, IDbCommand cmd);
        void AddParameter(string name, DbType dbaType, ParameterDirection direction, int size, IDbCommand cmd);

        /// <summary>
        /// Adds the parameter if the command lacks it; otherwise updates the existing one, so a
        /// command can be reused across executions.
        /// </summary>
        void AddOrModiffyParameter(string name, object val, DbType dbaType, IDbCommand cmd);
        void AddOrModiffyParameter(string name, bool val, IDbCommand cmd);
        void AddOrModiffyParameter(string name, ushort? val, IDbCommand cmd);
        void AddOrModiffyParameter(string name, uint? val, IDbCommand cmd);
        void AddOrModiffyParameter(string name, bool? val, IDbCommand cmd);
        void AddOrModiffyParameter(string name, object val, DbType dbaType, ParameterDirection direction, IDbCommand cmd);
        void AddOrModiffyParameter(string name, DbType dbaType, ParameterDirection direction, IDbCommand cmd);
        void AddOrModiffyParameter(string name, DbType dbaType, ParameterDirection direction, int size, IDbCommand cmd);

        // metody odpowiedzialne za wyznaczenie wskaznikow na rozne obiekty
        IDbCommand GetCommand(IDbConnection conn, string sql);
        /// <summary>
        /// The returningList names columns read back after an insert or update.
        /// </summary>
        IDbCommand GetIOUCommand(IDbConnection conn, string sql, List<string> returningList);
        IDbCommand GetCommand(IDbTransaction trans, string sql);
        IDbCommand GetIOUCommand(IDbTransaction trans, string sql, List<string> returningList);
        IDbCommand GetCommand(IDbConnection conn);
        IDbCommand GetCommand(IDbTransaction trans);

        IDbConnection GetConnection();
        /// <summary>
        /// Zwraca polaczenie techniczne, otwarte z uprawnieniami maksymalnymi
        /// </summary>
        IDbConnection GetTechnicalConnection();

        IDbDataAdapter GetDataAdapter(IDbConnection conn, string sql);
        IDbDataAdapter GetDataAdapter(IDbCommand cmd);

        IDataParameter GetParameter(string name, DbType dbaType);
        IDataReader GetReader(IDbCommand cmd);
        IDbTransaction GetTransaction(IDbConnection conn);
        IDbTransaction GetTransaction(IDbConnection conn, IsolationLevel il);
        /// <summary>
        /// The behavior flags are combined bitwise, and the accepted combinations depend on the
        /// engine.
        /// </summary>
        IDbTransaction GetTransaction(IDbConnection conn, int waitTimeout, ObvetorDBTransactionBehavior transactionBehavior);

        // metody pozwalajace na obsluge polecen
        object ReadParameter(string name, IDbCommand cmd);

        ObjectType ReadParameter<ObjectType>(string name, IDbCommand cmd);

        /// <summary>
        /// Wykonuje wskazane polecenie.
        /// </summary>
        /// <param name="cmd">wskaznik do polecenia</param>
        /// <returns>liczba obsluzonch rekordow</returns>
        int ExecuteCommandNonQuery(IDbCommand cmd);

        object ExecuteCommandScalar(IDbCommand cmd);

        ObjectType GetColumnValue<ObjectType>(IDataReader rdr, string columnName);
        ObjectType GetColumnValue<ObjectType>(IDataReader rdr, int columnIndex);

        /// <summary>
        /// Rewrites parameter markers so one SQL text works across providers with different
        /// prefixes.
        /// </summary>
        string ChangeParamPrefix(string sql);
        string ChangeParamPrefix(string sql, char prefix);
	}
}
