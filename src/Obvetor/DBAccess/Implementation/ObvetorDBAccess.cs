/*
 * Puts the Oracle, Firebird and MSSQL ADO.NET providers behind one IGenericDBAccess interface. A
 * switch on the provider kind, fixed at construction, picks the concrete connection, command,
 * adapter and parameter classes. Initialize opens one long-lived technical connection, checks it
 * with a timestamp query and starts a TimeChecker; GetConnection then hands out new pooled
 * connections and counts them through their Disposed events. Calls that use the shared technical
 * connection are serialized by one lock object: the stored functions, the time reads and the
 * locked connection check. Parameter writers and column readers convert dates between local time
 * and UTC, send booleans as Y/N strings except on MSSQL, and turn DBNull or empty strings into
 * null. Database errors are mapped to specific exceptions by substrings of their message, and each
 * mapped exception carries the SQL that failed.
 */
#region Using Directives

using System;

#endregion

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Threading;
using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess.Exceptions;

namespace Obvetor.DBAccess.Implementation
{
    /// <summary>
    /// Komponent dostępu do baz danych w sposób uogólniony
    /// </summary>
	public class ObvetorDBAccess : IGenericDBAccess
	{
		#region Fields

		//wzorce wyjątków baz danych
		private const string OptimisticLockingExceptionPattern = "dbrecversionexception";
		/// <summary>
		/// Each pattern is lowercase because ProcessDBException lowers the provider message before
		/// its Contains test. Matching is by substring, so the token only has to appear somewhere
		/// in the message text. When more than one could match, the order of the tests in
		/// ProcessDBException decides the result, not the order of these declarations.
		/// </summary>
		private const string DBNotOwnerExceptionPattern = "dbnotownerexception";
		private const string DBActiveTransferExceptionPattern = "dbactivetransferexception";
		private const string DBRecUpdateNoWaitExceptionPattern = "dbrecupdatenowaitexception";
		private const string DBRecInsertNoWaitExceptionPattern = "dbrecinsertnowaitexception";
		private const string DBIncNoticeExtError = "dbincnoticeexterror";
		private const string DBIncIncNoticeError = "dbincincnoticeerror";
		private const string DBIncMainNoticeError = "dbincmainnoticeerror";
		private const string DBIncExternalMainError = "dbincexternalmainerror";
		private const string DBIncDispCrewError = "dbincdispcrewerror";
		private const string DBIncNotMasterSlaveError = "dbincnotmasterslaveerror";
		private const string DBIncDispTimesError = "dbincdisptimeserror";
		private const string DBIncDispLiteError = "dbincdispliteerror";
		private const string DBIncDispLiteBsisError = "dbincdisplitebsiserror";
		private const string DBIncVisibilityError = "dbincvisibilityerror";
		private const string DBIncTimesError = "dbinctimeserror";
		private const string DBCatValueError = "dbcatvalueerror";
		private const string DBBsisCryptonymExists = "dbbsiscryptonymexists";
		private const string DBDupValLogin = "dbdupvallogin";
		private const string DBRwDisplayExists = "dbrwdisplayexists";
		private const string DBWrongApplicationVersion = "dbwrongapplicationversion";
		private const string DBMeldChkWrongVersion = "dbmeldchkwrongversionerror";

		/// <summary>
		/// Guards the single technical connection. GetDBProd, IsAppVersionAllowed, GetId,
		/// GetCurrentDate and CheckDbConnection with lockThread set all take this lock before
		/// building a command on it, so two threads never run commands on that connection at the
		/// same moment.
		/// </summary>
		private object lockingObject = new object();
			
		//połączenie techniczne
		private IDbConnection technicalConnection;

		//nazwa instancji bazy danych (na potrzeby synchronizacji czasu)
		private string dbaName;
        //czy używany CommunicatorReader w dostępie do komponentu
		private bool communicatorReaderUser;
        //informacja o tym czy komponent jest już zainicjalizowany
        private bool initialized;
        //parametry połączenia
        private string connectionString;
        /// <summary>
        /// Filled only by the constructors that take a DbConnectionStringBuilder with a MAX POOL
        /// SIZE entry. The string constructors leave it at 0, and then CheckConnectionsThreaded
        /// computes a negative count and opens no extra connections.
        /// </summary>
        private int maxPoolConnectionCount;
        /// <summary>
        /// Read by ReadParameter and GetColumnValue. While it is true, an empty string coming back
        /// from the database is returned as null, or as default(T) in the generic readers, exactly
        /// as DBNull is.
        /// </summary>
        private bool treatEmptyStringAsNull = true;
		//czy zachodzi różnica w czasie w odniesieniu do bazy danych
        private bool localOffset;
		//nazwa aplikacji
		private string applicationName;
		//czy zachodzi potrzeba sprawdzania czasu z wykorzystaniem procedur partycji? (jesli procedury récznie dodane skryptem to jest możliwa synchronizacja czasu
		//jesli procedury dodane za pomoca instalatora systemów 3 to trzeba użyc funkcji bazowej)
		private bool useSWD3TimeChecking;
        //timeout do wykonywania operacji (w sekundach)
        private int timeout = 15;
        //interwal synchronizacji czasu z bazą danych (w sekundach)
        private int timeSynchronizationInterval = 300;
        //rodzaj prowajdera bazy danych
        private ObvetorDBProviderKind providerKind;
        //liczba aktywnych połączeń do bazy przez komponent (w danej chwili)
        private ushort activeConnectionCount = 1;
		//obiekt odpowiedzialny za synchronizację czasu
		private TimeChecker timeChecker;
        //plik do zapisywania długiego wykonywania się zapytań
        string logFile;

        /// <summary>
        /// Set by StartCheckConnectionsThread and cleared by Close. A non-null value is what stops
        /// StartCheckConnectionsThread from starting a second checker thread.
        /// </summary>
        private Thread checkConnectionsThread;

		#endregion

		#region Class constructors

        /// <summary>
        /// Konstruktor komponentu dostępu do bazy danych do wykorzystywania poza projektami systemów 3
        /// </summary>
        /// <param name="providerKind">Rodzaj prowajdera bazy danych</param>
        /// <param name="connStr">Parametry połączenia</param>
        public ObvetorDBAccess(ObvetorDBProviderKind providerKind, string connStr) : this(providerKind, connStr, false)
        {
        }

        /// <summary>
        /// Konstruktor komponentu dostępu do bazy danych do wykorzystywania poza projektami systemów 3
        /// </summary>
        /// <param name="providerKind">Rodzaj prowajdera bazy danych</param>
        /// <param name="connStr">Parametry połączenia</param>
        /// <param name="localOffset">Czy zachodzi różnica w czasie w odniesieniu do bazy danych</param>
        public ObvetorDBAccess(ObvetorDBProviderKind providerKind, string connStr, bool localOffset)
        {
            // Only stores settings here; no connection is opened until Initialize runs. Until then
            // initialized stays false, so GetConnection, GetId and the other calls that need the
            // database throw DBAccessComponentException.
            this.connectionString = connStr;
            this.providerKind = providerKind;
            this.localOffset = localOffset;
            this.initialized = false;
            // dbaName stays null for MSSQL even after initialization, because only the Oracle and
            // Firebird init paths assign it.
            this.dbaName = null;
        }

        /// <summary>
        /// Konstruktor komponentu dostępu do bazy danych do wykorzystywania poza projektami systemów 3
        /// </summary>
        /// <param name="providerKind">Rodzaj prowajdera bazy danych</param>
        /// <param name="dbaConnStrBuilder">Instancja definicji parametrów połączenia ze wstępnie wypełnionymi wartościami (w tym maksymalna liczba połączeń) </param>
        public ObvetorDBAccess(ObvetorDBProviderKind providerKind, DbConnectionStringBuilder dbaConnStrBuilder)
            : this(providerKind, dbaConnStrBuilder, false)
        {
        }

        /// <summary>
        /// Konstruktor komponentu dostępu do bazy danych do wykorzystywania poza projektami systemów 3
        /// </summary>
        /// <param name="providerKind">Rodzaj prowajdera bazy danych</param>
        /// <param name="dbaConnStrBuilder">Instancja definicji parametrów połączenia ze wstępnie wypełnionymi wartościami (w tym maksymalna liczba połączeń) </param>
        /// <param name="localOffset">Czy zachodzi różnica w czasie w odniesieniu do bazy danych</param>
        public ObvetorDBAccess(ObvetorDBProviderKind providerKind, DbConnectionStringBuilder dbaConnStrBuilder, bool localOffset)
            : this(providerKind, dbaConnStrBuilder.ToString(), localOffset)
        {
            // The builder has already been turned into the connection string by the chained
            // constructor. Here it is read again only to pick up the pool limit that
            // CheckConnectionsThreaded uses.
            object maxPoolSize = null;
            // DbConnectionStringBuilder looks up keys without regard to case, so an entry written
            // as "Max Pool Size=20" is also found under this key.
            dbaConnStrBuilder.TryGetValue("MAX POOL SIZE", out maxPoolSize);
            if (maxPoolSize != null)
            {
                // The value is parsed from its text form, so "Max Pool Size=20" gives 20. Text
                // that is not an integer makes int.Parse throw a FormatException, which escapes
                // from the constructor.
                this.maxPoolConnectionCount = int.Parse(maxPoolSize.ToString());
            }
        }
		#endregion

		#region Events Definition

        /// <summary>
        /// Zdarzenie zgłaszane podczas każdej z operacji na połączeniu
        /// </summary>
        public event StateChangeEventHandler ConnectionStateChanged;

        /// <summary>
        /// Zdarzenie generowane po zajściu jakiegoś wyjątku
        /// </summary>
        public event ConnectionErrorEventHandler ConnectionError;
		#endregion

		#region Properties Definition

        /// <summary>
        /// Nazwa bazy danych (na potrzeby diagnostyczne)
        /// </summary>
		public string DBName
		{
			// Oracle sets this to the server version string and Firebird to the database id from
			// FbDatabaseInfo; MSSQL leaves it null.
			get { return this.dbaName; }
		}

        /// <summary>
        /// Czy komponent jest poprawnie zainicjalizowany?
        /// </summary>
		public bool Initialized
		{
			// Becomes true only after a provider init method has opened the technical connection
			// and passed its check query. It turns false again in Close, when an init attempt
			// fails, or when GetBusinessTime catches an error from the TimeChecker.
			get { return this.initialized; }
		}

        /// <summary>
        /// Parametry połączenia z bazą danych
        /// </summary>
		public string ConnectionString
		{
			get { return this.connectionString; }
		}

        /// <summary>
        /// Rodzaj prowajdera bazy danych
        /// </summary>
        public ObvetorDBProviderKind ProviderKind
        {
            get { return providerKind; }
        }

        /// <summary>
        /// Maksymalna ilość połączeń do bazy danych (tylko w przypadku gdy wypełniony definicja połączenia)
        /// </summary>
        public int MaxPoolConnectionCount
        {
            // Stays 0 unless the builder constructor found a MAX POOL SIZE entry.
            get { return maxPoolConnectionCount; }
        }

        /// <summary>
        /// Nazwa aplikacji
        /// </summary>
        public string ApplicationName
        {
            // Sent as p_application_name by GetCurrentDate, on the Oracle path with
            // UseSWD3TimeChecking; a null value goes to the database as DBNull.
            set { this.applicationName = value; }
            get { return this.applicationName; }
        }

        /// <summary>
        /// Czy parametry zawierające puste łańcuchy mają być traktowane, jako NULL (dla odczytu)
        /// </summary>
        public bool TreatEmptyStringAsNull
        {
            // Changing this affects every later ReadParameter and GetColumnValue call on this
            // instance, including calls already running on other threads.
            set { this.treatEmptyStringAsNull = value; }
            get { return this.treatEmptyStringAsNull; }
        }

        /// <summary>
        /// Czy zachodzi potrzeba sprawdzania czasu z wykorzystaniem procedur partycji? (jesli procedury récznie dodane skryptem to jest możliwa synchronizacja czasu, 
        /// jesli procedury dodane za pomoca instalatora systemów 3 to trzeba użyc funkcji bazowej SWD_MAIN_GET_SYSTIMESTAMP_FNC
        /// </summary>
        public bool UseSWD3TimeChecking
        {
            // Only GetCurrentDate on Oracle reads this. When true, the time comes from the
            // SWD_MAIN_GET_SYSTIMESTAMP_FNC function inside a transaction; otherwise it comes from
            // a plain select of current_timestamp.
            set { this.useSWD3TimeChecking = value; }
            get { return this.useSWD3TimeChecking; }
        }

        /// <summary>
        /// Czy używany CommunicatorReader w dostępie do komponentu
        /// </summary>
        public bool CommunicatorReaderUser
        {
            // Sent as the P_COMMUNICATOR_RDR_LOGGED_IN parameter of the Oracle time function,
            // where the bool overload of AddParameter turns it into "Y" or "N".
            set { this.communicatorReaderUser = value; }
            get { return this.communicatorReaderUser; }
        }

        /// <summary>
        /// Timeout dla trwania wykonania zapytań (w sekundach)
        /// </summary>
        public int Timeout
        {
            // GetCommand copies this value into CommandTimeout when it creates a command, so a
            // change affects only commands created afterwards.
            set { this.timeout = value; }
            get { return this.timeout; }
        }

        /// <summary>
        /// Jaki jest interwał w sekundach interwał synchronizacji czasu z bazą danych (300 domyślnie) 
        /// </summary>
        public int TimeSynchronizationInterval
        {
            // Passed to TimeChecker.Initialize, and also used in seconds by
            // CheckConnectionsThreaded as its pause between passes. It is read at the moment of
            // use, so a change reaches the checker thread on its next pause but reaches the
            // TimeChecker only after Initialize runs again.
            set { this.timeSynchronizationInterval = value; }
            get { return this.timeSynchronizationInterval; }
        }

        /// <summary>
        /// Nazwa pliku logu zapytan trwających (w milisekundach) powyżej 500 ms
        /// </summary>
        public string LogFile
        {
            // While this is null or empty, GetReader runs queries without timing them. Once it is
            // set, any reader call that takes more than 500 ms is appended to this file.
            set { this.logFile = value; }
            get { return this.logFile; }
        }

		#endregion

		#region Public methods Definition

        /// <summary>
        /// Inicjalizacja komponentu dostępu do bazy danych
        /// </summary>
        public void Initialize()
        {
            // Calling Initialize again while initialized is true does nothing; to reinitialize,
            // call Close first or wait for a failure that has cleared the flag.
            if (!initialized)
            {
                //aby móc dokonać reinicjalizację należy zamknąć bieżące połączenie
                if (this.technicalConnection != null)
                {
                    // After a failed attempt the technical connection is still assigned, possibly
                    // open, because the init methods do not clear it on error. This block disposes
                    // it before a new one is created, so retrying does not leave the old
                    // connection behind.
                    this.technicalConnection.Close();
                    this.technicalConnection.Dispose();
                    this.technicalConnection = null;
                }

                // Each Init method swallows its own exception and reports it only through the
                // ConnectionError event, so a failed database does not throw here. The caller has
                // to check Initialized or listen to ConnectionError to find out.
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        InitOracleConnection();
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        InitFBConnection();
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        InitMSConnection();
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                // The TimeChecker is created only after a successful connect, because it is given
                // this instance and may query the database through it. A failed init therefore
                // leaves any earlier TimeChecker in place.
                if (initialized)
                {
                    // Closing the old checker before replacing it keeps a single TimeChecker
                    // running for this instance.
                    if (this.timeChecker != null)
                    {
                        this.timeChecker.Close();
                        this.timeChecker = null;
                    }
                    this.timeChecker = new TimeChecker(this);
                    this.timeChecker.Initialize(this.timeSynchronizationInterval);
                }
            }
        }

        /// <summary>
        /// Zakończenie działania komponentu dostępu do bazy danych
        /// </summary>
        public void Close()
        {
            // The flag is cleared first, so any GetConnection or stored-function call made while
            // shutdown is in progress fails with DBAccessComponentException instead of using
            // connections that are being torn down.
            initialized = false;

            if (this.timeChecker != null)
            {
                this.timeChecker.Close();
                this.timeChecker = null;
            }

            // Thread.Abort raises ThreadAbortException inside CheckConnectionsThreaded. Its catch
            // blocks cannot stop that exception, so the thread ends. Nulling the field lets
            // StartCheckConnectionsThread start a new thread after a later Initialize.
            if (this.checkConnectionsThread != null)
            {
                this.checkConnectionsThread.Abort();
                this.checkConnectionsThread = null;
            }

            if (technicalConnection != null)
            {
                technicalConnection.Close();
                technicalConnection.Dispose();
                this.technicalConnection = null;
            }

            // Clearing the pools is static and applies to the whole provider, not just this
            // instance. Every pooled connection of that provider in the process is affected,
            // including those opened by other ObvetorDBAccess objects.
            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                    Oracle.DataAccess.Client.OracleConnection.ClearAllPools();
                    break;
                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                    FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                    break;
                case ObvetorDBProviderKind.MSSQL:
                    System.Data.SqlClient.SqlConnection.ClearAllPools();
                    break;
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }
        }

        /// <summary>
        /// Uruchomienie wątku odpowiedzialnego za sprawdzenie połączeń wynikających z ustawienia puli połączeń (wywoływane dopiero pierwszy raz po pobraniu wszystkich
        /// połączeń z puli). Na tym etapie sprawdzane są wszystkie połączenia,
        /// dzięki czemu nie dojdzie do sytuacji, że w trakcie działania aplikacji połączenie zerwie, bo np. serwer będzie wymagać na stanie sesji 
        /// wykonania np. 
        ///     alter session set current_schema = iPortalSwd; //pozostałe sesje używają schematu SWD3
        /// </summary>
        public void StartCheckConnectionsThread()
        {
            // Does nothing if the thread is already set, so repeated calls start at most one
            // checker until Close clears the field.
            if (this.checkConnectionsThread == null)
            {
                this.checkConnectionsThread = new Thread(CheckConnectionsThreaded);
                this.checkConnectionsThread.Start();
                // Busy-waits in 10 ms steps until the new thread reports IsAlive, so when the
                // method returns the checker is known to be running.
                while (!this.checkConnectionsThread.IsAlive)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Wymuszenie synchronizacji czasu z bazą danych
        /// </summary>
        public void ForceTimeSynchronization()
        {
            // With no TimeChecker, which is the case before a successful Initialize or after
            // Close, the request is silently ignored.
            if (timeChecker != null) 
            {
                timeChecker.ForceTimeSynchronization();
            }
        }

		/// <summary>
		/// Lets code outside this class raise the ConnectionError event; the event always reports
		/// this component as its sender, not the sender passed in.
		/// </summary>
		public void RaiseConnectionError(object sender, Exception e)
		{
			this.OnConnectionError(sender, e); 
		}
		#endregion

		#region IGenericDBAccess Members
        /// <summary>
        /// Zwraca połączenie do bazy danych zorientowane na transakcje (aby (a) korzystać z puli połączeń
        /// oraz (b) móc uniknąć problemów katalogu danych ORA-22285)
        /// </summary>
        /// <returns>Połączenie dedykowane dla transakcji</returns>
        public IDbConnection GetConnection()
        {
            // Each call opens a new provider connection from the pool, using the same connection
            // string as the technical connection. The caller owns the result and must dispose it;
            // disposing it also decrements activeConnectionCount through DBConnection_Disposed.
            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                    if (this.initialized)
                    {
                        Oracle.DataAccess.Client.OracleConnection conn = new Oracle.DataAccess.Client.OracleConnection(connectionString);
                        // The Disposed handler is attached before Open. The count is increased
                        // only after Open returns, so a failed Open throws before the increment
                        // and the count is not raised.
                        conn.Disposed += DBConnection_Disposed;
                        conn.Open();
                        // activeConnectionCount starts at 1 and goes up by one for each connection
                        // handed out here. CheckConnectionsThreaded subtracts it from the pool
                        // limit, so connections already in use are not opened again by the
                        // checker.
                        this.activeConnectionCount++;
                        return conn;
                    }
                    else
                    {
                        // The same guard appears in each provider branch, so after Close, or after
                        // a failed Initialize, no new connections are handed out.
                        throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
                    }
                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                    if (this.initialized)
                    {
                        FirebirdSql.Data.FirebirdClient.FbConnection conn = new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString);
                        conn.Disposed += DBConnection_Disposed;
                        conn.Open();
                        this.activeConnectionCount++;
                        return conn;
                    }
                    else
                    {
                        throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
                    }
                case ObvetorDBProviderKind.MSSQL:
                    if (this.initialized)
                    {
                        System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString);
                        conn.Disposed += DBConnection_Disposed;
                        conn.Open();
                        this.activeConnectionCount++;
                        return conn;
                    }
                    else
                    {
                        throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
                    }
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }
        }

        /// <summary>
        /// Zwraca techniczne połączenie do bazy danych, które jest używane do synchronizacji czasu
        /// </summary>
        public IDbConnection GetTechnicalConnection()
        {
            // May return null before the first Initialize and after Close. Callers that run
            // commands on it should take the same care as the lock-guarded methods here, since the
            // connection is shared.
            return this.technicalConnection;
        }

        /// <summary>
        /// Zwraca adapter danych będący pochodnym wskazanej klasy połączenia do bazy danych (dwustronna komunikacja z bazą danych)
        /// </summary>
        /// <param name="conn">Połączenie do bazy danych</param>
        /// <param name="sql">Zapytanie</param>
        /// <returns>Adapter wskazanego typu</returns>
        public IDbDataAdapter GetDataAdapter(IDbConnection conn, string sql)
        {
            // The connection is cast to the provider's own class. A connection from another
            // provider makes the cast throw InvalidCastException rather than give a mismatched
            // adapter.
            if (conn != null)
            {
                IDbDataAdapter adapter = null;

                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        // The SQL is passed on unchanged, so unlike GetCommand this adapter does
                        // not rewrite '@' parameters to ':' for Oracle.
                        adapter = new Oracle.DataAccess.Client.OracleDataAdapter(sql, (Oracle.DataAccess.Client.OracleConnection)conn);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(sql, (FirebirdSql.Data.FirebirdClient.FbConnection)conn);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        adapter = new System.Data.SqlClient.SqlDataAdapter(sql, (System.Data.SqlClient.SqlConnection)conn);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                return adapter;
            }
            else
            {
                throw new ArgumentNullException("conn", "Parametr 'conn' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Zwraca adapter danych będący pochodnym wskazanej klasy połączenia do bazy danych (dwustronna komunikacja z bazą danych)
        /// </summary>
        /// <param name="cmd">Polecenie do bazy danych</param>
        /// <returns>Adapter danych</returns>
        public IDbDataAdapter GetDataAdapter(IDbCommand cmd)
        {
            // The adapter wraps the given command as its select command. The command must belong
            // to the configured provider, or the cast throws.
            if (cmd != null)
            {
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        return new Oracle.DataAccess.Client.OracleDataAdapter((Oracle.DataAccess.Client.OracleCommand)cmd);
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        return new FirebirdSql.Data.FirebirdClient.FbDataAdapter((FirebirdSql.Data.FirebirdClient.FbCommand)cmd);
                    case ObvetorDBProviderKind.MSSQL:
                        return new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)cmd);
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Technical method
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="il"></param>
        /// <returns></returns>
        public IDbTransaction GetTransaction(IDbConnection conn, IsolationLevel il)
        {
            if (conn != null)
            {
                // Begins a transaction at the requested isolation level. Whether a given level is
                // supported depends on the provider.
                return conn.BeginTransaction(il);
            }
            else
            {
                throw new ArgumentNullException("conn", "Parametr 'conn' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Technical method
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public IDbTransaction GetTransaction(IDbConnection conn)
        {
            if (conn != null)
            {
                return conn.BeginTransaction();
            }
            else
            {
                throw new ArgumentNullException("conn", "Parametr 'conn' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Technical method
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public IDbTransaction GetTransaction(IDbConnection conn, int waitTimeout, ObvetorDBTransactionBehavior transactionBehavior)
        {
            //bezpośrednie dla tej transakcji FB
            if (this.providerKind == ObvetorDBProviderKind.Firebird || this.providerKind == ObvetorDBProviderKind.Firebird25)
            {
                // Only Firebird can set a lock wait timeout and transaction behaviour per
                // transaction. Other providers get InvalidOperationException instead of a
                // transaction without these options.
                if (conn != null)
                {
                    // waitTimeout is read in milliseconds, so 5000 becomes a five-second lock
                    // wait. The behaviour enum is cast to FbTransactionBehavior by its numeric
                    // value, so the two enums must keep matching flag values.
                    return((FirebirdSql.Data.FirebirdClient.FbConnection)conn).BeginTransaction(
                        new FirebirdSql.Data.FirebirdClient.FbTransactionOptions()
                        { 
                            WaitTimeout = TimeSpan.FromMilliseconds(waitTimeout), 
                            TransactionBehavior = (FirebirdSql.Data.FirebirdClient.FbTransactionBehavior)transactionBehavior
                        });
                }
                else
                {
                    throw new ArgumentNullException("conn", "Parametr 'conn' nie może mieć wartości null!");
                }
            }
            else
            {
                // The test of the provider comes before the null check, so a null connection on a
                // non-Firebird provider reports the wrong provider rather than the null argument.
                throw new InvalidOperationException("Nieprawidłowa operacja dla prowajdera DB typu: " + this.providerKind.ToString());
            }
        }

        /// <summary>
        /// Zwraca obiekt polecenia do bazy danych, o wskazanej treści oraz typie połączenia
        /// </summary>
        /// <param name="conn">Połączenie</param>
        /// <param name="sql">SQL</param>
        /// <returns>Obiekt polecenia na wybranej klasie</returns>
        public IDbCommand GetCommand(IDbConnection conn, string sql)
        {
            if (conn != null)
            {
                IDbCommand cmd = conn.CreateCommand();
                // Every command created here gets the instance timeout, 15 seconds by default, set
                // when the command is created.
                cmd.CommandTimeout = this.Timeout;
                if (this.ProviderKind == ObvetorDBProviderKind.Oracle)
                {
                    ((Oracle.DataAccess.Client.OracleCommand)cmd).BindByName = true;
                    // SQL is written with '@' parameters for every provider. For Oracle,
                    // ChangeParamPrefix turns each '@' outside a quoted literal into ':', and
                    // BindByName makes ODP.NET match parameters by name instead of by the order
                    // they were added.
                    cmd.CommandText = this.ChangeParamPrefix(sql, ':');
                }
                else
                {
                    // Firebird and MSSQL accept '@' parameter markers, so their SQL is used as
                    // written.
                    cmd.CommandText = sql;
                }

                return cmd;
            }
            else
            {
                throw new ArgumentNullException("conn", "Parametr 'conn' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Zwraca obiekt polecenia do bazy danych, o typie połączenia dla operacji łączącej w sobie aktualizację i wybieranie
        /// </summary>
        /// <param name="conn">Połączenie z bazą danych</param>
        /// <param name="sql">SQL</param>
        /// <param name="returningList">Lista wyrażeń, które są wybierane</param>
        /// <returns>Obiekt polecenia na wybranej klasie</returns>
        public IDbCommand GetIOUCommand(IDbConnection conn, string sql, List<string> returningList)
        {
            // The RETURNING clause is appended before GetCommand rewrites the prefixes. The ':'
            // markers that GetSQLWithReturningValues writes for Oracle are not '@', so the rewrite
            // leaves them unchanged.
            return this.GetCommand(conn, this.GetSQLWithReturningValues(sql, returningList));
        }

        /// <summary>
        /// Zwraca obiekt polecenia do bazy danych dla wskazanego połączenia
        /// </summary>
        /// <param name="conn">Połączenie</param>
        /// <returns>Obiekt polecenia na wybranej klasie</returns>
        public IDbCommand GetCommand(IDbConnection conn)
        {
            if (conn != null)
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = this.Timeout;
                // No CommandText is set here, and text assigned later is not rewritten. SQL set
                // afterwards on an Oracle command must already use ':' markers; stored procedure
                // names, as used in this class, need none.
                if (this.ProviderKind == ObvetorDBProviderKind.Oracle)
                {
                    ((Oracle.DataAccess.Client.OracleCommand)cmd).BindByName = true;
                }
                return cmd;
            }
            else
            {
                throw new ArgumentNullException("conn", "Parametr 'conn' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddParameter(string name, object val, System.Data.DbType dbaType, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // zmiana daty na UTC
                if ((val is System.DateTime) || (val is System.Nullable<System.DateTime>))
                {
                    // A boxed Nullable<DateTime> with a value is boxed as a plain DateTime, so
                    // both tests catch the same values. The ticks are relabelled as Local whatever
                    // Kind they had, so that ToUniversalTime below always treats them as local
                    // time.
                    val = new System.DateTime(((System.DateTime)val).Ticks, System.DateTimeKind.Local);

                    // When localOffset is set, dates are stored in UTC and read back with
                    // ReadParameter or GetColumnValue, which convert them to local time again. In
                    // a zone at UTC+1, local 12:00 is written as 11:00 and read back as 12:00.
                    if (this.localOffset)
                    {
                        // Firebird25 keeps local wall-clock time in the database: no UTC shift
                        // here, and its readers only relabel the value as Local.
                        if (this.providerKind != ObvetorDBProviderKind.Firebird25)
                        {
                            val = ((System.DateTime)val).ToUniversalTime();
                        }
                    }
                }

                DbParameter par = null;
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter(name, val);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter(name, val);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter(name, val);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

				// A null value is replaced by DBNull.Value, because providers treat a null Value
				// as "not set" rather than as SQL NULL.
				if (val == null)
				{
					par.IsNullable = true;
					par.Value = DBNull.Value;
				}

                // The DbType is set after construction and replaces whatever type the provider
                // inferred from the value.
                par.DbType = dbaType;
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddParameter(string name, Nullable<bool> val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // Oracle and Firebird have no boolean column type here, so true becomes "Y" and
                // false becomes "N", sent as String. MSSQL gets the bool itself and is typed as
                // Boolean further down.
                string bVal = val == null ? null : val.Value ? "Y" : "N";
                DbParameter par = null;
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter(name, bVal);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter(name, bVal);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        // On MSSQL the nullable bool is passed as is. A null is boxed as null, and
                        // the DBNull step below then turns it into SQL NULL.
                        par = new System.Data.SqlClient.SqlParameter(name, val);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                if (val == null)
                {
                    par.IsNullable = true;
                    par.Value = DBNull.Value;
                }

                // This typing must agree with the value chosen above. Giving an MSSQL parameter
                // String, or a "Y"/"N" parameter Boolean, would send the database a value it would
                // have to convert or reject.
                if (this.ProviderKind == ObvetorDBProviderKind.MSSQL)
                {
                    par.DbType = System.Data.DbType.Boolean;
                }
                else
                {
                    par.DbType = System.Data.DbType.String;
                }
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddParameter(string name, bool val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // Same Y/N mapping as the nullable overload, but no null case can arise, so the
                // parameter is never marked nullable.
                string bVal = val ? "Y" : "N";
                DbParameter par = null;
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter(name, bVal);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter(name, bVal);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter(name, val);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                if (this.ProviderKind == ObvetorDBProviderKind.MSSQL)
                {
                    par.DbType = System.Data.DbType.Boolean;
                }
                else
                {
                    par.DbType = System.Data.DbType.String;
                }
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia (w przypadku gdy wskazany parametr już istnieje to zostanie zmodyfikowany)
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddOrModiffyParameter(string name, bool val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                string bVal = val ? "Y" : "N"; 
                // The lookup is by parameter name, so a command can be reused in a loop: the first
                // call adds the parameter, and later calls only replace its value.
                if (cmd.Parameters.Contains(name))
                {
                    // An existing MSSQL parameter gets the bool, while every other provider gets
                    // "Y" or "N". The existing DbType is kept, and it was set to match when the
                    // parameter was first added.
                    if (this.providerKind == ObvetorDBProviderKind.MSSQL)
                    {
                        ((DbParameter)cmd.Parameters[name]).Value = val;
                        return;
                    }

                    ((DbParameter)cmd.Parameters[name]).Value = bVal;
                }
                else
                {
                    this.AddParameter(name, val, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia (w przypadku gdy wskazany parametr już istnieje to zostanie zmodyfikowany)
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddOrModiffyParameter(string name, System.Nullable<bool> val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // For an existing non-MSSQL parameter a null becomes a null Value, not DBNull.
                // Only a newly added parameter goes through the DBNull replacement in
                // AddParameter.
                string bVal = val == null ? null : val.Value ? "Y" : "N";
                if (cmd.Parameters.Contains(name))
                {
                    if (this.providerKind == ObvetorDBProviderKind.MSSQL)
                    {
                        ((DbParameter)cmd.Parameters[name]).Value = val;
                        return;
                    }

                    ((DbParameter)cmd.Parameters[name]).Value = bVal;
                }
                else
                {
                    this.AddParameter(name, val, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        public void AddOrModiffyParameter(string name, Nullable<ushort> val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                object value = null;
                if (val.HasValue)
                {
                    // The update path stores the ushort as Int32, which matches the Int32 type
                    // that AddParameter(ushort?) gives a new parameter. Every ushort fits in an
                    // int.
                    value = Convert.ToInt32(val);
                }
                if (cmd.Parameters.Contains(name))
                {
                    ((DbParameter)cmd.Parameters[name]).Value = value;
                }
                else
                {
                    // Overload resolution picks AddParameter(string, ushort?, IDbCommand), so a
                    // new parameter is typed Int32 and a null becomes DBNull.
                    this.AddParameter(name, val, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        public void AddOrModiffyParameter(string name, Nullable<uint> val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                Object value = null;
                if (val.HasValue)
                {
                    // Convert.ToInt32 throws OverflowException for a uint above int.MaxValue, such
                    // as 3000000000. Values up to 2147483647 are stored as Int32 on an existing
                    // parameter.
                    value = Convert.ToInt32(val);
                }
                if (cmd.Parameters.Contains(name))
                {
                    ((DbParameter)cmd.Parameters[name]).Value = value;
                }
                else
                {
                    // A new parameter goes through AddParameter(uint?), which converts to Int64
                    // instead. So the first call and later calls with the same name store the
                    // value as different CLR types.
                    this.AddParameter(name, val, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia (w przypadku gdy wskazany parametr już istnieje to zostanie zmodyfikowany)
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="direction">Kierunek przesyłania parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddOrModiffyParameter(string name, object val, System.Data.DbType dbaType, System.Data.ParameterDirection direction, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // An existing parameter has its value, type and direction overwritten; the size,
                // and any other property set earlier, is kept.
                if (cmd.Parameters.Contains(name))
                {
                    // zmiana daty na UTC
                    if ((val is System.DateTime) || (val is System.Nullable<System.DateTime>))
                    {
                        // The same local-to-UTC conversion as in AddParameter runs here, so an
                        // update stores a date the same way as a newly added parameter.
                        val = new System.DateTime(((System.DateTime)val).Ticks, System.DateTimeKind.Local);

                        if (this.localOffset)
                        {
                            if (this.providerKind != ObvetorDBProviderKind.Firebird25)
                            {
                                val = ((System.DateTime)val).ToUniversalTime();
                            }
                        }
                    }

                    // The value is assigned as given, so a null stays a null Value here instead of
                    // becoming DBNull.
                    DbParameter par = (DbParameter)cmd.Parameters[name];
                    par.Value = val;
                    par.DbType = dbaType;
                    par.Direction = direction;
                }
                else
                {
                    // dodaje parametr

                    this.AddParameter(name, val, dbaType, direction, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia (w przypadku gdy wskazany parametr już istnieje to zostanie zmodyfikowany)
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="direction">Kierunek przesyłania parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddOrModiffyParameter(string name, System.Data.DbType dbaType, System.Data.ParameterDirection direction, IDbCommand cmd)
        {
            if (cmd != null)
            {
                if (cmd.Parameters.Contains(name))
                {
                    DbParameter par = (DbParameter)cmd.Parameters[name];
                    par.DbType = dbaType;
                    par.Direction = direction;

                    // Clearing the value stops an output or return parameter on a reused command
                    // from still holding the result of the previous run before it executes again.
                    par.Value = null;
                }
                else
                {
                    // dodaje parametr

                    this.AddParameter(name, dbaType, direction, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia (w przypadku gdy wskazany parametr już istnieje to zostanie zmodyfikowany)
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="direction">Kierunek przesyłania parametru</param>
        /// <param name="size">Rozmiar parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddOrModiffyParameter(string name, System.Data.DbType dbaType, System.Data.ParameterDirection direction, int size, IDbCommand cmd)
        {
            if (cmd != null)
            {
                if (cmd.Parameters.Contains(name))
                {
                    DbParameter par = (DbParameter)cmd.Parameters[name];
                    par.DbType = dbaType;
                    par.Direction = direction;
                    // Size matters mostly for output strings: a provider may truncate a returned
                    // value to this many characters or bytes.
                    par.Size = size;

                    par.Value = null;
                }
                else
                {
                    // dodaje parametr

                    this.AddParameter(name, dbaType, direction, size, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia (w przypadku gdy wskazany parametr już istnieje to zostanie zmodyfikowany)
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddOrModiffyParameter(string name, object val, System.Data.DbType dbaType, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // This overload changes only the value of an existing parameter; its DbType stays
                // as first added even if dbaType differs.
                if (cmd.Parameters.Contains(name))
                {
                    // zmiana daty na UTC
                    if ((val is System.DateTime) || (val is System.Nullable<System.DateTime>))
                    {
                        val = new System.DateTime(((System.DateTime)val).Ticks, System.DateTimeKind.Local);

                        if (this.localOffset)
                        {
                            if (this.providerKind != ObvetorDBProviderKind.Firebird25)
                            {
                                val = ((System.DateTime)val).ToUniversalTime();
                            }
                        }
                    }

                    ((DbParameter)cmd.Parameters[name]).Value = val;
                }
                else
                {
                    // dodaje parametr

                    this.AddParameter(name, val, dbaType, cmd);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        public void AddParameter(string name, uint? val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                DbParameter par = null; 
                object parameterVal = null;
                // When val has no value, parameterVal stays null and the parameter Value is
                // replaced by DBNull below, as in the object overloads.
                if (val.HasValue)
                {
                    // A uint can exceed int.MaxValue, so it is widened to Int64 to hold its full
                    // range, for example 4000000000.
                    parameterVal = Convert.ToInt64(val);  
                }
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter(name, parameterVal);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter(name, parameterVal);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter(name, parameterVal);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                if (parameterVal == null)
                {
                    par.IsNullable = true;
                    par.Value = DBNull.Value;
                }

                // Int64 is set after the DBNull replacement, so a null parameter is still typed
                // Int64.
                par.DbType = System.Data.DbType.Int64;
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        public void AddParameter(string name, ushort? val, IDbCommand cmd)
        {
            if (cmd != null)
            {
                DbParameter par = null;
                object parameterVal = null;
                if (val.HasValue)
                {
                    // Every ushort fits in an int, so Int32 is enough here and the conversion
                    // cannot overflow.
                    parameterVal = Convert.ToInt32(val);
                }
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter(name, parameterVal);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter(name, parameterVal);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter(name, parameterVal);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                if (parameterVal == null)
                {
                    par.IsNullable = true;
                    par.Value = DBNull.Value;
                }

                par.DbType = System.Data.DbType.Int32;
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="val">Wartość parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="direction">Kierunek przesyłania parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddParameter(string name, object val, System.Data.DbType dbaType, System.Data.ParameterDirection direction, IDbCommand cmd)
        {
            if (cmd != null)
            {
                // zmiana daty na UTC
                if ((val is System.DateTime) || (val is System.Nullable<System.DateTime>))
                {
                    // Same local-to-UTC handling as the three-argument AddParameter, applied
                    // before the provider parameter is created so that the provider sees the
                    // converted value.
                    val = new System.DateTime(((System.DateTime)val).Ticks, System.DateTimeKind.Local);

                    if (this.localOffset)
                    {
                        if (this.providerKind != ObvetorDBProviderKind.Firebird25)
                        {
                            val = ((System.DateTime)val).ToUniversalTime();
                        }
                    }
                }

                DbParameter par = null;
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter(name, val);
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter(name, val);
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter(name, val);
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

				if (val == null)
				{
					par.IsNullable = true;
					par.Value = DBNull.Value;
				}

                par.DbType = dbaType;
                // Direction is set last, so an Output or InputOutput parameter keeps the value, or
                // the DBNull, assigned above as its input value.
                par.Direction = direction;
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="direction">Kierunek przesyłania parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddParameter(string name, System.Data.DbType dbaType, System.Data.ParameterDirection direction, IDbCommand cmd)
        {
            if (cmd != null)
            {
                DbParameter par = null;
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter();
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter();
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter();
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                // No value is given, so Value keeps the provider's default. This overload is meant
                // for output and return-value parameters, such as the "value" parameters used by
                // GetDBProd and GetId.
                par.ParameterName = name;
                par.DbType = dbaType;
                par.Direction = direction;
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Dodaje parametr do obiektu polecenia
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <param name="direction">Kierunek przesyłania parametru</param>
        /// <param name="size">Wielkość parametru</param>
        /// <param name="cmd">Polecenie do którego ma zostać dodany parametr</param>
        public void AddParameter(string name, System.Data.DbType dbaType, System.Data.ParameterDirection direction, int size, IDbCommand cmd)
        {
            if (cmd != null)
            {
                DbParameter par = null;
                switch (this.ProviderKind)
                {
                    case ObvetorDBProviderKind.Oracle:
                        par = new Oracle.DataAccess.Client.OracleParameter();
                        break;
                    case ObvetorDBProviderKind.Firebird:
                    case ObvetorDBProviderKind.Firebird25:
                        par = new FirebirdSql.Data.FirebirdClient.FbParameter();
                        break;
                    case ObvetorDBProviderKind.MSSQL:
                        par = new System.Data.SqlClient.SqlParameter();
                        break;
                    default:
                        throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
                }

                par.ParameterName = name;
                par.DbType = dbaType;
                // Size is set before Direction, and both are set before the parameter joins the
                // command, so it is complete when added.
                par.Size = size;
                par.Direction = direction;
                cmd.Parameters.Add(par);
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
        }

        /// <summary>
        /// Pobiera parametr
        /// </summary>
        /// <param name="name">Nazwa parametru</param>
        /// <param name="dbaType">Typ parametru</param>
        /// <returns>Obiekt parametru</returns>
        public IDataParameter GetParameter(string name, System.Data.DbType dbaType)
        {
            // Builds a parameter of the provider's class without adding it to any command; the
            // caller decides where it goes.
            DbParameter par = null;
            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                    par = new Oracle.DataAccess.Client.OracleParameter();
                    break;
                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                    par = new FirebirdSql.Data.FirebirdClient.FbParameter();
                    break;
                case ObvetorDBProviderKind.MSSQL:
                    par = new System.Data.SqlClient.SqlParameter();
                    break;
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }

            par.ParameterName = name;
            par.DbType = dbaType;
            return par;
        }

        /// <summary>
        /// Odczytuje wartość zwracaną z bazy danych
        /// </summary>
        /// <param name="name">Nazwa parametru wynikowego</param>
        /// <param name="cmd">Źródło danych (polecenie)</param>
        /// <returns>Zwrócona przez bazę danych wartość (możliwe konwersje)</returns>
        public object ReadParameter(string name, IDbCommand cmd)
        {
            // Looks up the parameter by name and casts it to the provider's class. A name that is
            // not on the command gives whatever the provider's indexer does for a missing name.
            object val = null;

            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                    val = ((Oracle.DataAccess.Client.OracleParameter)cmd.Parameters[name]).Value;
                    break;
                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                    val = ((FirebirdSql.Data.FirebirdClient.FbParameter)cmd.Parameters[name]).Value;
                    break;
                case ObvetorDBProviderKind.MSSQL:
                    val = ((System.Data.SqlClient.SqlParameter)cmd.Parameters[name]).Value;
                    break;
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }


            // DBNull always becomes null. An empty string becomes null only while
            // TreatEmptyStringAsNull is true; with the flag off, "" is returned as is.
            if ((val is System.DBNull) || (val is string && this.treatEmptyStringAsNull && string.IsNullOrEmpty((val as string))))
            {
                val = null;
            }
            else
            {
                // zmiana daty z UTC
                if (val is System.DateTime)
                {
                    // This undoes the write side. A stored value is taken as UTC, then shifted to
                    // local time when localOffset is set, so in a zone at UTC+1 a stored 11:00
                    // comes back as local 12:00.
                    if (this.providerKind != ObvetorDBProviderKind.Firebird25)
                    {
                        val = new System.DateTime(((System.DateTime)val).Ticks, System.DateTimeKind.Utc);
                        if (this.localOffset)
                        {
                            // A zero-tick DateTime (DateTime.MinValue) is not shifted. ToLocalTime
                            // on it could move below the minimum, so it is returned as zero ticks
                            // marked Local.
                            if (((System.DateTime)val).Ticks != 0)
                            {
                                val = ((System.DateTime)val).ToLocalTime();
                            }
                            else
                            {
                                // dla data, które nie mają wartości musimy ustawić strefę, UTC powoduje błędy (nie ma odniesienia, więc nie jesteśmy w stanie odczytać wartości
                                val = new System.DateTime(0,System.DateTimeKind.Local);
                            }
                        }
                    }
                    else
                    {
                        // Firebird25 dates were written without a UTC shift, so they are only
                        // relabelled as Local and keep their wall-clock ticks.
                        val = new System.DateTime(((System.DateTime)val).Ticks, System.DateTimeKind.Local);
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Odczytuje wartość zwracaną z bazy danych (o konkretnym typie)
        /// </summary>
        /// <typeparam name="ObjectType">Typ wyniku operacji</typeparam>
        /// <param name="name">Nazwa parametru wynikowego</param>
        /// <param name="cmd">Źródło danych (polecenie)</param>
        /// <returns>Zwrócona przez bazę danych wartość (możliwe konwersje, przypadek, gdy możliwy NVL)</returns>
        public ObjectType ReadParameter<ObjectType>(string name, IDbCommand cmd)
        {
            object val = this.ReadParameter(name, cmd);
            // A null, whether from DBNull or from a blanked empty string, becomes default(T).
            // ReadParameter<int> then returns 0 and ReadParameter<string> returns null.
            if (val == null)
            {
                return default(ObjectType);
            }
            else if (val.GetType() != typeof(ObjectType))
            {
                // Converts when the runtime type differs. Oracle numbers, for example, often
                // arrive as decimal even when ObjectType is int or long; ChangeObjectType does the
                // conversion and unwraps Nullable targets.
                return (ObjectType)this.ChangeObjectType(val, typeof(ObjectType));
            }
            else
            {
                return (ObjectType)val;
            }
        }

        /// <summary>
        /// Zwraca obiekt polecenia do bazy danych, o połączeniu bazowym z transakcji
        /// </summary>
        /// <param name="trans">Transakcja</param>
        /// <returns>Obiekt polecenia na wybranej klasie</returns>
        public IDbCommand GetCommand(IDbTransaction trans)
        {
            // The command is bound to the transaction's connection and attached to the
            // transaction. Providers generally refuse to run a command on a connection with an
            // open transaction unless the command is enlisted in it.
            IDbCommand cmd = this.GetCommand(trans.Connection);
            cmd.Transaction = trans;
            return cmd;
        }

        /// <summary>
        /// Zwraca obiekt polecenia do bazy danych, o wskazanej treści oraz połączeniu bazowym z transakcji
        /// </summary>
        /// <param name="trans">Transakcja</param>
        /// <param name="sql">SQL</param>
        /// <returns>Obiekt polecenia na wybranej klasie</returns>
        public IDbCommand GetCommand(IDbTransaction trans, string sql)
        {
            IDbCommand cmd = this.GetCommand(trans.Connection, sql);
            cmd.Transaction = trans;
            return cmd;
        }

        /// <summary>
        /// Zwraca obiekt polecenia do bazy danych, o połączeniu bazowym z transakcji dla operacji łączącej w sobie aktualizację i wybieranie
        /// </summary>
        /// <param name="trans">Transakcja z bazą danych</param>
        /// <param name="sql">SQL</param>
        /// <param name="returningList">Lista wyrażeń, które są wybierane</param>
        /// <returns>Obiekt polecenia na wybranej klasie</returns>
        public IDbCommand GetIOUCommand(IDbTransaction trans, string sql, List<string> returningList)
        {
            // The RETURNING clause is built before GetCommand applies the Oracle prefix rewrite,
            // just as in the connection-based overload.
            return this.GetCommand(trans, this.GetSQLWithReturningValues(sql, returningList));
        }

        /// <summary>
        /// Wykonuje polecenie odczytu danych (SELECT) i zwraca obiekt odczytujący
        /// </summary>
        /// <param name="cmd">Polecenie do bazy danych</param>
        /// <returns>Obiekt odczytujący dane</returns>
        public IDataReader GetReader(IDbCommand cmd)
        {
            IDataReader reader ; 
            if (cmd != null)
            {
                try
                {
                    // jesli nie ma ustawionego pliku do zapisu dlugotrwalych operacji to wykonujemy zapytanie bez logowania
                    if (string.IsNullOrEmpty(this.logFile))
                    {
                        // Without a log file the query runs with no timing. Failures still pass
                        // through the DbException handler below.
                        reader = cmd.ExecuteReader(CommandBehavior.Default);
                    }
                    else
                    {
                        // The time covers only ExecuteReader, which runs the query and returns the
                        // first results, not the later reading of rows by the caller.
                        Stopwatch stopWatch = new Stopwatch();
                        stopWatch.Start();
                        IDataReader read = cmd.ExecuteReader(CommandBehavior.Default);
                        stopWatch.Stop(); // logowanie długich operacji

                        try
                        {
                            // Only queries slower than 500 ms are written. One taking 1234 ms is
                            // logged with the current time, " - execution time : 1.234[s]", the
                            // SQL text and a blank separator.
                            if (stopWatch.ElapsedMilliseconds > 500)
                            {
                                using (StreamWriter logFile = new StreamWriter(this.logFile, true))
                                {
                                    logFile.Write(DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                                    // The milliseconds are cast to double before dividing, so 1234
                                    // gives 1.234 instead of the integer 1.
                                    logFile.WriteLine(" - execution time : " + ((double)stopWatch.ElapsedMilliseconds / 1000) + "[s]");
                                    logFile.WriteLine(cmd.CommandText);
                                    logFile.WriteLine(Environment.NewLine);
                                }
                            }
                        }
                        catch
                        {
                            // If the log cannot be written, the reader is disposed so it does not
                            // keep the connection busy, and the I/O error is rethrown. It is not a
                            // DbException, so it passes the outer handler unchanged.
                            read.Dispose();
                            throw;
                        }
                        reader = read;
                    }
                }
                catch (DbException ex)
                {
                    // Provider errors are replaced by the mapped exception from
                    // ProcessDBException, with the command text attached under the "SQL: " key of
                    // its Data.
                    throw this.ProcessDBException(ex, cmd.CommandText);				
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
            return reader;
        }

        /// <summary>
        /// Wykonuje polecenie na bazie danych blokujące oczekiwanie na rezultat (nie wymaga podawania transakcji)
        /// </summary>
        /// <param name="cmd">Polecenie do bazy danych</param>
        /// <returns>Informacja o zmianach wykonanych przez polecenie</returns>
        public int ExecuteCommandNonQuery(IDbCommand cmd)
        {
            int rowsAffected;
            if (cmd != null)
            {
                try
                {
                    // Returns the provider's count of affected rows. DbException is mapped as in
                    // GetReader, and other exceptions pass through unchanged.
                    rowsAffected = cmd.ExecuteNonQuery();
                }
                catch (DbException ex)
                {
                    throw this.ProcessDBException(ex, cmd.CommandText);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
            return rowsAffected;
        }

        /// <summary>
        /// Zwraca bieżący stan połączenia technicznego do bazy danych
        /// </summary>
        /// <returns>Bieżący stan połączenia technicznego</returns>
        public ConnectionState GetConnectionState()
        {
            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                case ObvetorDBProviderKind.MSSQL:
                    // Each known provider reads the state the same way; no technical connection
                    // counts as Closed, and an unknown provider throws.
                    if (this.technicalConnection == null)
                    {
                        return ConnectionState.Closed;
                    }
                    else
                    {
                        return this.technicalConnection.State;
                    }
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }
        }

        /// <summary>
        /// Wykonuje polecenie na bazie danych blokujące oczekiwanie na rezultat (nie wymaga podawania transakcji)
        /// </summary>
        /// <param name="cmd">Polecenie do bazy danych</param>
        /// <returns>Pierwsza wartość zwrócona przez polecenie</returns>
        public object ExecuteCommandScalar(IDbCommand cmd)
        {
            object rowsAffected;
            if (cmd != null)
            {
                try
                {
                    // Returns the first column of the first row, or whatever the provider gives
                    // when there are no rows. The variable name does not mean a row count.
                    rowsAffected = cmd.ExecuteScalar();
                }
                catch (DbException ex)
                {
                    throw this.ProcessDBException(ex, cmd.CommandText);
                }
            }
            else
            {
                throw new ArgumentNullException("cmd", "Parametr 'cmd' nie może mieć wartości null!");
            }
            return rowsAffected;
        }

        /// <summary>
        /// Pobiera wertsję bazy danych
        /// </summary>
        /// <returns>zwraca wersję bazy danych rozumianą jako liczba</returns>
        public int GetDBProd()
        {
            // Runs on the technical connection, so it needs a successful Initialize and takes the
            // shared lock for the whole call.
            if (this.initialized)
            {
                lock (this.lockingObject)
                {
                    IDbCommand cmd = null;

                    try
                    {
                        cmd = this.GetCommand(this.technicalConnection);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "SWD_MAIN_GET_DB_PROD_FNC";
                        // The function result comes back through a ReturnValue parameter named
                        // "value". The command is run with ExecuteNonQuery, and the result is read
                        // from that parameter afterwards.
                        this.AddParameter("value", System.Data.DbType.Int32, System.Data.ParameterDirection.ReturnValue, cmd);

                        this.ExecuteCommandNonQuery(cmd);
                        // If the function returns NULL, ReadParameter<int> gives 0 instead of
                        // throwing.
                        return this.ReadParameter<int>("value", cmd);
                    }
                    finally
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                        }
                    }
                }
            }
            else
            {
                throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
            }
        }

        /// <summary>
        /// Sprawdzenie, czy wersja aplikacji może łączyć się z bazą danych
        /// </summary>
        /// <param name="appName">Nazwa aplikacji w bazie danych</param>
        /// <param name="appVerson">Wersja nazwa aplikacji w bazie danych</param>
        /// <returns>informacja, czy wersja aplikacji jest dopuszczona</returns>
        public bool IsAppVersionAllowed(string appName, string appVerson)
        {
            if (initialized)
            {
                // dotyczy tylko bazy Oracle
                if (this.providerKind != ObvetorDBProviderKind.Oracle)
                {
                    // Only Oracle has the SWD_LOGIN package, so on every other provider any
                    // application name and version is accepted without a database call.
                    return true;
                }
                lock (lockingObject)
                {
                    IDbCommand cmd = null;

                    try
                    {
                        cmd = GetCommand(technicalConnection);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "SWD_LOGIN.SWD_LOGIN_CAN_CONNECT";
                        AddParameter("P_APPLICATION_NAME", appName, System.Data.DbType.String, cmd);
                        AddParameter("P_APPLICATION_VER", appVerson, System.Data.DbType.String, cmd);
                        AddParameter("VALUE", DbType.Int32, ParameterDirection.ReturnValue, cmd);
                        ExecuteCommandNonQuery(cmd);

                        // Only a result of exactly 1 allows the version. 0, any other number, or
                        // NULL (read as 0) refuses it.
                        return this.ReadParameter<int>("VALUE", cmd) == 1 ? true : false;               
                    }
                    finally
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                        }
                    }
                }
            }
            else
            {
                throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
            }
        }

        /// <summary>
        /// Pobranie numeru identyfikacyjnego
        /// </summary>
        /// <returns>zwraca numer identyfikacyjny</returns>
        public long GetId()
        {
            if (initialized)
            {
                lock (lockingObject)
                {
                    IDbCommand cmd = null;

                    try
                    {
                        cmd = this.GetCommand(this.technicalConnection);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "SWD_MAIN_GETID_FNC";
                        this.AddParameter("value", System.Data.DbType.Int64, System.Data.ParameterDirection.ReturnValue, cmd);

                        this.ExecuteCommandNonQuery(cmd);
                        // Same pattern as GetDBProd, but typed Int64 so identifiers beyond the
                        // Int32 range come back whole; a NULL result gives 0.
                        return this.ReadParameter<long>("value", cmd);
                    }
                    finally
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                        }
                    }
                }
            }
            else
            {
                throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
            }
        }

        /// <summary>
        /// Sprawdza połączenie z bazą danych (jak nie działa rzuca wyjątek OracleException, MSQLException czy FireBirdException
        /// </summary>
        public void CheckDbConnection()
        {
            // Checks the shared technical connection while holding the lock. Any provider or
            // mapped exception propagates to the caller.
            this.CheckDbConnection(this.technicalConnection, true);
        }

        /// <summary>
        /// Pobranie aktualnego czasu z bazy danych
        /// </summary>
        /// <returns>Czas bieżący</returns>
        public DateTime GetCurrentDate()
        {
            // All three branches return UTC; they differ only in the SQL used to ask the server
            // for its clock.
            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                    if (initialized)
                    {
                        lock (lockingObject)
                        {
                            // Used as the fallback if the query returns no row, so the method then
                            // returns the client's own UTC clock instead of failing.
                            DateTime currentTime = DateTime.UtcNow;
                            if (this.useSWD3TimeChecking)
                            {
                                // partycja wymaga korzystania z procedur dodawanych z pełnym schematem systemu SWD3, stąd konieczność korzystania z transakcji
                                IDbTransaction trans = this.GetTransaction(this.technicalConnection);
                                IDbCommand cmd = null;
                                IDataReader rdr = null;
                                try
                                {

                                    // SWD_MAIN_GET_SYSTIMESTAMP_FNC is called as a stored
                                    // procedure inside a transaction on the technical connection.
                                    // It is committed after the value is read and rolled back if
                                    // any step throws.
                                    cmd = this.GetCommand(trans, "SWD_MAIN_GET_SYSTIMESTAMP_FNC");
                                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                    // parametry wymagane przez procedury na potrzeby partycji
                                    this.AddParameter("p_application_name", this.applicationName, System.Data.DbType.String, cmd); 
                                    // The bool overload sends the flag as "Y" or "N", which is the
                                    // form the Oracle function receives.
                                    this.AddParameter("P_COMMUNICATOR_RDR_LOGGED_IN", this.communicatorReaderUser, cmd); 
                                    // Built directly as an Oracle parameter so that its
                                    // OracleDbType can be set to TimeStampTZ, keeping the server's
                                    // zone offset with the returned timestamp.
                                    Oracle.DataAccess.Client.OracleParameter parameter = new Oracle.DataAccess.Client.OracleParameter("value", Oracle.DataAccess.Client.OracleDbType.TimeStampTZ, ParameterDirection.ReturnValue);
                                    cmd.Parameters.Add(parameter);
                                    // wykonanie zapytania
                                    this.ExecuteCommandNonQuery(cmd);

                                    Oracle.DataAccess.Types.OracleTimeStampTZ oTime = (Oracle.DataAccess.Types.OracleTimeStampTZ)((Oracle.DataAccess.Client.OracleParameter)cmd.Parameters["value"]).Value;
                                    // The zone-aware value is converted to UTC before its DateTime
                                    // is taken, so the result does not depend on the client's
                                    // zone.
                                    oTime = oTime.ToUniversalTime();
                                    currentTime = oTime.Value;
                                    trans.Commit();
                                }
                                catch
                                {
                                    // Rolling back ends the transaction on the technical
                                    // connection before the error propagates, so the next call
                                    // using that connection does not meet a pending transaction.
                                    trans.Rollback();
                                    throw;
                                }
                                finally
                                {
                                    if (rdr != null)
                                    {
                                        rdr.Dispose();
                                    }

                                    if (cmd != null)
                                    {
                                        cmd.Dispose();
                                    }

                                    if (trans != null)
                                    {
                                        trans.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                IDbCommand cmd = null;
                                IDataReader rdr = null;
                                try
                                {
                                    cmd = this.GetCommand(technicalConnection);
                                    // current_timestamp is read into a DateTime with no zone.
                                    // ToUniversalTime below treats it as the client's local time,
                                    // so with the client at UTC+2 a server value of 12:00 becomes
                                    // 10:00 UTC.
                                    cmd.CommandText = "select current_timestamp from dual";
                                    rdr = this.GetReader(cmd);
                                    if (rdr.Read())
                                    {
                                        currentTime = rdr.GetDateTime(0).ToUniversalTime();
                                    }
                                }
                                finally
                                {
                                    if (rdr != null)
                                    {
                                        rdr.Dispose();
                                    }

                                    if (cmd != null)
                                    {
                                        cmd.Dispose();
                                    }
                                }
                            }
                            return currentTime;
                        }
                    }
                    else
                    {
                        throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
                    }
                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                    if (initialized)
                    {
                        lock (lockingObject)
                        {
                            DateTime currentTime = DateTime.UtcNow; 
                            IDbCommand cmd = null;
                            IDataReader rdr = null;
                            try
                            {
                                cmd = this.GetCommand(technicalConnection);
                                // Firebird reads the server clock from the one-row rdb$database
                                // table; the value is then converted to UTC from the client's
                                // local zone, as in the Oracle branch.
                                cmd.CommandType = CommandType.TableDirect;
                                cmd.CommandText = "select current_timestamp from rdb$database";
                                rdr = this.GetReader(cmd);
                                if (rdr.Read())
                                {
                                    currentTime = rdr.GetDateTime(0).ToUniversalTime();
                                }
                            }
                            finally
                            {
                                if (rdr != null)
                                {
                                    rdr.Dispose();
                                }

                                if (cmd != null)
                                {
                                    cmd.Dispose();
                                }
                            }

                            return currentTime;
                        }
                    }
                    else
                    {
                        throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
                    }
                case ObvetorDBProviderKind.MSSQL:
                    if (initialized)
                    {
                        lock (lockingObject)
                        {
                            DateTime currentTime = DateTime.UtcNow;
                            IDbCommand cmd = null;
                            IDataReader rdr = null;
                            try
                            {
                                cmd = this.GetCommand(technicalConnection);
                                // getdate() returns the server's local time with no zone. As in
                                // the other branches, the client's zone is used to convert it to
                                // UTC.
                                cmd.CommandText = "select getdate() as date";
                                rdr = this.GetReader(cmd);

                                if (rdr.Read())
                                {
                                    currentTime = rdr.GetDateTime(0).ToUniversalTime();
                                }
                            }
                            finally
                            {
                                if (rdr != null)
                                {
                                    rdr.Dispose();
                                }

                                if (cmd != null)
                                {
                                    cmd.Dispose();
                                }
                            }

                            return currentTime;
                        }
                    }
                    else
                    {
                        throw new DBAccessComponentException("Komponent dostępu do bazy nie został poprawnie zainicjalizowany");
                    }
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }
        }

        /// <summary>
        /// Pobiera aktualny czas od serwera (na podstawie synchronizacji) LUB w ostateczności od systemu operacyjnego czasu UTC.
        /// </summary>
        /// <returns>Zsynchronizowany czas bazodanowy</returns>
        public DateTime GetBusinessTime()
        {
            // Prefers the synchronized time from the TimeChecker. With no checker, before
            // Initialize or after Close, it falls straight through to the operating-system clock.
            if (this.timeChecker != null)
            {
                try
                {
                    DateTime time;
                    if (this.localOffset)
                    {
                        time = this.timeChecker.GetDateTime();
                        // With localOffset set, business time is returned in local time, which
                        // matches the local values that the readers produce in that mode.
                        time = time.ToLocalTime();
                    }
                    else
                    {
                        time = this.timeChecker.GetDateTime();
                    }
                    return time;
                }
                catch (Exception ex)
                {
                    // A TimeChecker failure is treated as a lost connection: the component becomes
                    // uninitialized and ConnectionError is raised. GetConnection and the
                    // stored-function calls then throw until Initialize runs again.
                    this.initialized = false;
                    this.OnConnectionError(this, ex);
                }
            }

            // Fallback after a failure or with no checker: the system clock, in local time when
            // localOffset is set, otherwise in UTC.
            if (localOffset)
            {
                return DateTime.UtcNow.ToLocalTime();
            }
            else
            {
                return DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Odczytuje wartość zwracaną z bazy danych
        /// </summary>
        /// <param name="columnName">Nazwa kolumny wartości ewentualnej o NVL</param>
        /// <param name="rdr">Źródło danych (leniwa pobieranie)</param>
        /// <returns>Zwrócona przez bazę danych wartość (możliwe konwersje, przypadek, gdy możliwy NVL)</returns>
        public ObjectType GetColumnValue<ObjectType>(IDataReader rdr, string columnName)
        {
            // Resolves the column name to its ordinal once and delegates, so the null,
            // empty-string, date and conversion rules are the same as in the index overload.
            return this.GetColumnValue<ObjectType>(rdr, rdr.GetOrdinal(columnName));
        }

        /// <summary>
        /// Odczytuje wartość zwracaną z bazy danych
        /// </summary>
        /// <typeparam name="ObjectType">Typ wyniku operacji</typeparam>
        /// <param name="columnIndex">Indeks kolumny wartości ewentualnej o NVL</param>
        /// <param name="rdr">Źródło danych (leniwa pobieranie)</param>
        /// <returns>Zwrócona przez bazę danych wartość (możliwe konwersje, przypadek, gdy możliwy NVL)</returns>
        public ObjectType GetColumnValue<ObjectType>(IDataReader rdr, int columnIndex)
        {
            // DBNull gives default(ObjectType): 0 for int, null for string or any Nullable.
            if (rdr.IsDBNull(columnIndex))
            {
                return default(ObjectType);
            }
            else
            {
                var val = rdr.GetValue(columnIndex);
                // Applied only to strings, and only while TreatEmptyStringAsNull is true.
                if ((val is string && this.treatEmptyStringAsNull && string.IsNullOrEmpty((val as string))))
                {
                    return default(ObjectType);
                }

                // Dates follow the same rules as ReadParameter: UTC relabelling, a local shift
                // with localOffset, a zero-tick guard, and no shift for Firebird25.
                if (val is DateTime)
                {
                    if (this.providerKind != ObvetorDBProviderKind.Firebird25)
                    {
                        val = new System.DateTime(((DateTime)val).Ticks, System.DateTimeKind.Utc);
                        if (this.localOffset)
                        {
                            if (((System.DateTime)val).Ticks != 0)
                            {
                                val = ((System.DateTime)val).ToLocalTime();
                            }
                            else
                            {
                                val = new System.DateTime(0, System.DateTimeKind.Local);
                            }
                        }
                    }
                    else
                    {
                        val = new System.DateTime(((DateTime)val).Ticks, System.DateTimeKind.Local);
                    }

                    // A boxed DateTime is cast straight to ObjectType, so ObjectType must be
                    // DateTime, DateTime? or object. Any other type throws InvalidCastException
                    // rather than being converted.
                    return (ObjectType)val;
                }
                else if (val.GetType() != typeof(ObjectType))
                {
                    // Non-date values of another type go through ChangeObjectType, so a decimal
                    // column read as int, or a double read as decimal, is converted.
                    return (ObjectType)this.ChangeObjectType(val, typeof(ObjectType));
                }
                else
                {
                    return (ObjectType)val;
                }
            }
        }

        /// <summary>
        /// Zamienia znak parametru na poprawny dla potrzeb prowajdera bazy danych
        /// </summary>
        /// <param name="sql">SQL wg SWD3 przygotowany (z parametrami)</param>
        /// <returns>SQL zamieniony parametr</returns>
        public string ChangeParamPrefix(string sql)
        {
            // For non-Oracle providers the '@' markers are kept, since '@' is replaced with '@';
            // only Oracle text actually changes.
            if (this.providerKind == ObvetorDBProviderKind.Oracle)
            {
                return this.ChangeParamPrefix(sql, ':');
            }
            else
            {
                return this.ChangeParamPrefix(sql, '@');
            }
           
        }

        /// <summary>
        /// Zamienia znak parametru na poprawny dla potrzeb prowajdera bazy danych
        /// </summary>
        /// <param name="sql">SQL wg SWD3 przygotowany (z parametrami)</param>
        /// <param name="prefix">Wymagany znak parametru</param>
        /// <returns>SQL zamieniony parametr</returns>
        public string ChangeParamPrefix(string sql, char prefix)
        {
            // nie zmienia wartości w łańcuchach
            int singleQuotesCount = 0;

            // Copies the SQL one character at a time, replacing only '@' characters that lie
            // outside single-quoted literals.
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(sql.Length + 1);
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'')
                {
                    // Counts every quote seen so far. An even count means the scan is outside a
                    // literal, and a doubled quote inside a literal adds two, so the parity stays
                    // right.
                    singleQuotesCount++;
                }
                if (sql[i] == '@') // parametr zaczyna się od '@'
                {
                    // For "select '@x' from t where a=@a" with ':', the first '@' comes after one
                    // quote and is kept, while the second comes after two and is replaced, giving
                    // "select '@x' from t where a=:a".
                    if ((singleQuotesCount % 2) == 0)
                    {
                        buffer.Append(prefix);
                    }
                    else
                    {
                        // łańcuch
                        buffer.Append(sql[i]);
                    }
                }
                else
                {
                    buffer.Append(sql[i]);
                }
            }
            return buffer.ToString();
        }
        #endregion

        #region Private methods Definition
        //procesowanie wyjątków specjalnych dla bazy danych
        private Exception ProcessDBException(DbException exception)
        {
            // An empty SQL string means no "SQL: " entry is added to the exception's Data.
            return ProcessDBException(exception, string.Empty);
        }
        //procesowanie wyjątków specjalnych dla bazy danych
		private Exception ProcessDBException(DbException exception, string embeddedSql)
        {
            // If no pattern matches, the provider exception itself is returned, so callers may get
            // either a mapped exception or the original DbException.
            Exception e = exception;

            // Each test lowers the message again and checks one pattern; the first match ends the
            // chain, so a message holding two tokens maps to the earlier one.
            if (exception.Message.ToLower().Contains(OptimisticLockingExceptionPattern))
            {
                e = ExceptionGenerator.GetOptimisticLockingException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBNotOwnerExceptionPattern))
            {
                e = ExceptionGenerator.GetDBNotOwnerException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBActiveTransferExceptionPattern))
            {
                e = ExceptionGenerator.GetDBActiveTransferException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBWrongApplicationVersion))
            {
                e = ExceptionGenerator.GetDBWrongApplicationVersionException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBMeldChkWrongVersion))
            {
                e = ExceptionGenerator.GetDBMeldChkWrongVersionException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBRecUpdateNoWaitExceptionPattern))
            {
                e = ExceptionGenerator.GetDBRecUpdateNoWaitException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBRecInsertNoWaitExceptionPattern))
            {
                e = ExceptionGenerator.GetDBRecInsertNoWaitException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncNoticeExtError))
            {
                // Each of these incident tokens leads to the same validation exception; they are
                // kept apart only as separate matches.
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncIncNoticeError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncMainNoticeError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncExternalMainError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncDispCrewError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncNotMasterSlaveError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncDispTimesError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncDispLiteError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncDispLiteBsisError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncVisibilityError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBIncTimesError))
            {
                e = ExceptionGenerator.GetRWValidationException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBCatValueError))
            {
                e = ExceptionGenerator.GetDBCatValueException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBBsisCryptonymExists))
            {
                e = ExceptionGenerator.GetDBBsisCryptonymExistsException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBDupValLogin))
            {
                e = ExceptionGenerator.GetDBDupValLoginException(exception);
            }
            else if (exception.Message.ToLower().Contains(DBRwDisplayExists))
            {
                e = ExceptionGenerator.GetDBRwDisplayExistsException(exception);
            }
            // The SQL is added once under the key "SQL: ". If an exception already holds that key,
            // for example after the same exception passed through twice, the first text is kept
            // and Add does not throw for a duplicate.
            if (!string.IsNullOrEmpty(embeddedSql) && e.Data != null && e.Data.Contains("SQL: ") == false)
            {
                e.Data.Add("SQL: ", embeddedSql);
            }
            return e;
        }

        private object ChangeObjectType(object value, Type conversionType)
        {
            // For a Nullable target, a null value stays null. Otherwise the conversion runs on the
            // underlying type, since Convert.ChangeType cannot convert to Nullable<T> directly.
            if (conversionType.IsGenericType && conversionType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                if (value == null)
                {
                    return null;
                }
                // NullableConverter is used only to get the underlying type: int? becomes int.
                NullableConverter nullableConverter = new NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }
            // float and double go through decimal first. Convert.ToDecimal keeps at most 15
            // significant digits of a double, so binary noise such as 0.30000000000000004 is
            // rounded to 0.3 before the final conversion.
            if (value is float || value is double)
            {
                return Convert.ChangeType(Convert.ToDecimal(value), conversionType);
            }
            return Convert.ChangeType(value, conversionType);
        }

        private string GetSQLWithReturningValues(string sql, List<string> returningList)
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(sql);

            // A null or empty list leaves the SQL unchanged.
            if (returningList != null && returningList.Count > 0)
            {
                buffer.Append(" returning ");

                // Firebird lists only the returned expressions: "insert ... returning ID, VER".
                // The values come back as the result of the command.
                if (this.ProviderKind == ObvetorDBProviderKind.Firebird || this.ProviderKind == ObvetorDBProviderKind.Firebird25)
                {
                    for (int i = 0; i < returningList.Count; i++)
                    {
                        if (i > 0)
                        {
                            buffer.Append(", ");
                        }

                        buffer.Append(returningList[i]);
                    }
                }
                else if (this.ProviderKind == ObvetorDBProviderKind.Oracle)
                {

                    for (int i = 0; i < returningList.Count; i++)
                    {
                        if (i > 0)
                        {
                            buffer.Append(", ");
                        }

                        buffer.Append(returningList[i]);
                    }

                    // Oracle also needs an output target for each expression. For the list ID, VER
                    // this writes "returning ID, VER into :ID, :VER", and each output parameter
                    // must be added under the same name.
                    buffer.Append(" into ");

                    for (int i = 0; i < returningList.Count; i++)
                    {
                        if (i > 0)
                        {
                            // The ':' is written here, so GetCommand's '@'-to-':' rewrite leaves
                            // these markers unchanged.
                            buffer.Append(", :");
                        }
                        else
                        {
                            buffer.Append(":");
                        }

                        buffer.Append(returningList[i]);
                    }
                }

            }

            return buffer.ToString();
        }

        //inicjalizacja specyficzna dla klasy Firebird
        private void InitFBConnection()
        {
            try
            {
                // The StateChange handler is attached before Open, so the opening transition
                // itself is passed on through ConnectionStateChanged.
                this.technicalConnection = new FirebirdSql.Data.FirebirdClient.FbConnection(this.connectionString);
                ((FirebirdSql.Data.FirebirdClient.FbConnection)this.technicalConnection).StateChange += OnConnectionStateChanged;
                
                // If Open throws, the catch below reports the error; the field still holds the
                // unopened connection, which the next Initialize disposes.
                this.technicalConnection.Open();
                //identyfikator bazy danych na potrzeby diagnostyczne
                FirebirdSql.Data.FirebirdClient.FbDatabaseInfo info = new FirebirdSql.Data.FirebirdClient.FbDatabaseInfo((FirebirdSql.Data.FirebirdClient.FbConnection)technicalConnection);
                // The database id is used only for diagnostics, through DBName.
                this.dbaName = info.GetDbId().ToString();
                
                // The check query takes the shared lock and must succeed before initialized is
                // set; if it fails, the component stays uninitialized.
                this.CheckDbConnection();

                this.initialized = true;
            }
            catch (Exception ex)
            {				
                // The error is reported but not rethrown, so Initialize returns normally and
                // callers learn of the failure only through Initialized or ConnectionError.
                this.initialized = false;
				this.OnConnectionError(this, ex);
            }
        }

        //inicjalizacja specyficzna dla klasy MSSQL
        private void InitMSConnection()
        {
            try
            {
                // Same sequence as the Firebird path: handler, Open, check query, then the flag.
                // MSSQL reads no name, so DBName stays null.
                this.technicalConnection = new System.Data.SqlClient.SqlConnection(this.connectionString);
                ((System.Data.SqlClient.SqlConnection)this.technicalConnection).StateChange += OnConnectionStateChanged;
				
				this.technicalConnection.Open();
                // The check query must pass before the flag is set, so an open connection that
                // cannot run a query still leaves the component uninitialized.
                this.CheckDbConnection();

                this.initialized = true;
            }
            catch (Exception ex)
            {				
                this.initialized = false;
				this.OnConnectionError(this, ex);
            }
        }

        //inicjalizacja specyficzna dla klasy Oracle
        private void InitOracleConnection()
        {
            try
            {
                this.technicalConnection = new Oracle.DataAccess.Client.OracleConnection(this.connectionString);
                ((Oracle.DataAccess.Client.OracleConnection)this.technicalConnection).StateChange += OnConnectionStateChanged;
				
				this.technicalConnection.Open();
                // The Oracle server version string serves as the diagnostic DBName.
                this.dbaName = ((Oracle.DataAccess.Client.OracleConnection)this.technicalConnection).ServerVersion;
                this.CheckDbConnection();

                this.initialized = true;
            }
            catch (Exception ex)
            {				
                this.initialized = false;
				this.OnConnectionError(this, ex);
            }
        }

        //uaktywnianie puli połączeń (faktyczne połączenia)
        private void CheckConnectionsThreaded()
        {
            // Runs until a failure outside the per-connection loop, or until Close aborts the
            // thread.
            while (true)
            {
                try
                {
                    List<IDbConnection> connections = new List<IDbConnection>();
                    // The number of extra pooled connections to warm up: with a pool limit of 10
                    // and one connection in use this is 9. With no pool limit it is negative, so
                    // no connection is opened and the thread only sleeps.
                    int connectionsToCheck = this.maxPoolConnectionCount - this.activeConnectionCount;
                    try
                    {
                        //sprawdzanie wszystkich połączeń z puli poza połączeniem technicznym
                        for (int i = 0; i < connectionsToCheck; i++)
                        {
                            try
                            {
                                // The connections are opened and kept open together, so the pool
                                // has to supply different physical connections instead of reusing
                                // one. Each is then checked with a query.
                                IDbConnection dbc = this.GetConnection();
                                connections.Add(dbc);
                                this.CheckDbConnection(dbc, false);
                            }
                            catch 
                            { 
                                // The first failure, such as the pool being exhausted or the
                                // component not being initialized, ends this pass; the connections
                                // opened so far are still disposed below.
                                break; 
                            }
                        }
                    }
                    finally
                    {
                        // Disposing returns each connection to the pool and decrements
                        // activeConnectionCount through DBConnection_Disposed. Errors during
                        // disposal are ignored so that every item is attempted.
                        foreach (IDbConnection item in connections)
                        {
                            try
                            {
                                item.Dispose();
                            }
                            catch { }
                        }
                    }
                    // Pauses for the time-synchronization interval, in seconds, before the next
                    // pass: the default 300 gives 300000 ms.
                    Thread.Sleep(this.timeSynchronizationInterval * 1000);
                }
                catch { break; }
            }
        }

        //sprawdzenie połączenia z bazą danych 
        private void CheckDbConnection(IDbConnection conn, bool lockThread)
        {
            // Runs a trivial server-timestamp query on the given connection and reads one row. A
            // broken connection shows up as an exception, mapped by GetReader when it is a
            // DbException.
            switch (this.ProviderKind)
            {
                case ObvetorDBProviderKind.Oracle:
                    {
                        IDbCommand cmd = null;
                        IDataReader rdr = null;
                        // True when the shared technical connection is checked, so the query
                        // cannot overlap other locked work. The checker thread passes false
                        // because it uses its own pooled connections.
                        if (lockThread)
                        {
                            lock (this.lockingObject)
                            {
                                try
                                {
                                    cmd = this.GetCommand(conn);
                                    cmd.CommandText = "select current_timestamp from dual";
                                    rdr = this.GetReader(cmd);
                                    // Reading one row makes the query actually run on the server;
                                    // the value itself is discarded.
                                    rdr.Read();
                                }
                                finally
                                {
                                    if (rdr != null)
                                    {
                                        rdr.Dispose();
                                    }

                                    if (cmd != null)
                                    {
                                        cmd.Dispose();
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                cmd = this.GetCommand(conn);
                                cmd.CommandText = "select current_timestamp from dual";
                                rdr = this.GetReader(cmd);
                                rdr.Read();
                            }
                            finally
                            {
                                if (rdr != null)
                                {
                                    rdr.Dispose();
                                }

                                if (cmd != null)
                                {
                                    cmd.Dispose();
                                }
                            }
                        }
                        break;
                    }

                case ObvetorDBProviderKind.Firebird:
                case ObvetorDBProviderKind.Firebird25:
                    {
                        IDbCommand cmd = null;
                        IDataReader rdr = null;
                        if (lockThread)
                        {
                            lock (this.lockingObject)
                            {
                                try
                                {
                                    cmd = this.GetCommand(conn);
                                    // The Firebird branch sets CommandType to TableDirect, as
                                    // GetCurrentDate does, while the SQL text stays a full select.
                                    cmd.CommandType = CommandType.TableDirect;
                                    cmd.CommandText = "select current_timestamp from rdb$database";
                                    rdr = this.GetReader(cmd);
                                    rdr.Read();
                                }
                                finally
                                {
                                    if (rdr != null)
                                    {
                                        rdr.Dispose();
                                    }

                                    if (cmd != null)
                                    {
                                        cmd.Dispose();
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                cmd = this.GetCommand(conn);
                                cmd.CommandType = CommandType.TableDirect;
                                cmd.CommandText = "select current_timestamp from rdb$database";
                                rdr = this.GetReader(cmd);
                                rdr.Read();
                            }
                            finally
                            {
                                if (rdr != null)
                                {
                                    rdr.Dispose();
                                }

                                if (cmd != null)
                                {
                                    cmd.Dispose();
                                }
                            }
                        }
                        break;
                    }
                case ObvetorDBProviderKind.MSSQL:
                    {
                        IDbCommand cmd = null;
                        IDataReader rdr = null;
                        if (lockThread)
                        {
                            lock (this.lockingObject)
                            {
                                try
                                {
                                    cmd = this.GetCommand(conn);
                                    cmd.CommandText = "select getdate() as date";
                                    rdr = this.GetReader(cmd);
                                    rdr.Read();
                                }
                                finally
                                {
                                    if (rdr != null)
                                    {
                                        rdr.Dispose();
                                    }

                                    if (cmd != null)
                                    {
                                        cmd.Dispose();
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                cmd = this.GetCommand(conn);
                                cmd.CommandText = "select getdate() as date";
                                rdr = this.GetReader(cmd);
                                rdr.Read();
                            }
                            finally
                            {
                                if (rdr != null)
                                {
                                    rdr.Dispose();
                                }

                                if (cmd != null)
                                {
                                    cmd.Dispose();
                                }
                            }
                        }
                        break;
                    }
                default:
                    throw new NotImplementedException("Brak implementacji prowajdera DB typu: " + this.ProviderKind);
            }
        }

        //zdarzenie odłączenia połączenia z bazą danych 
        private void DBConnection_Disposed(object sender, EventArgs e)
        {
            // Paired with the increments in GetConnection. This keeps CheckConnectionsThreaded's
            // count of connections in use current as callers dispose theirs.
            this.activeConnectionCount--;
        }
		
		//przechwycenie i wygenerowanie zdarzenia na poziomie komponentu
		private void OnConnectionError(object sender, Exception e)
        {
            // The local copy of the handler is not taken, so it is read twice; with no subscribers
            // the error is not reported anywhere.
            if (this.ConnectionError != null)
            {
                this.ConnectionError(this, new ExceptionEventArgs(e));
            }
        }

        //przechwycenie i wygenerowanie zdarzenia na poziomie komponentu
        private void OnConnectionStateChanged(object sender, StateChangeEventArgs eventArgs)
        {
            if (this.ConnectionStateChanged != null)
            {
                this.ConnectionStateChanged(this, eventArgs);
            }
        }
		#endregion
	}
}
