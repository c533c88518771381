using System.Data;
using System.Windows.Forms;
using System.Threading;
using System;

namespace Obvetor.ObraTix.FactoryProviders {
    using Obvetor.DBAccess.Facade;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DataModelFacades;
    using Obvetor.ObraTix.ServicesOracle.Factory;
    using Obvetor.ObraTix.DAOOracle.Factory;
    using Obvetor.DBAccess.Implementation;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Represent manufacture of instances to access the system
    /// </summary>
    public class OracleFactoryProvider : IFactoryProvider {

        /// <summary>
        /// Database user
        /// </summary>
        private string dbaUser;

        /// <summary>
        /// User password
        /// </summary>
        private string dbaPass;

        /// <summary>
        /// Name of the database
        /// </summary>
        private string dbaPath;

        /// <summary>
        /// IP flow address
        /// </summary>
        private string dbaIpAddress;

        /// <summary>
        /// The database stream port
        /// </summary>
        private int dbaPort;

        private bool loginMode;
        
        /// <summary>
        /// Database access
        /// </summary>
        private IGenericDBAccess dbaAccess;

        /// <summary>
        /// DAO factory
        /// </summary>
        private IDAOFactory daoFactory;

        /// <summary>
        /// Services factory
        /// </summary>
        private IBaseServicesFactory serviceFactory;

        /// <summary>
        /// Date and time synchronization interval between clients and server (Oracle database needs 300s)
        /// </summary>
        private int timeSynchronizationInterval = 300;

        /// <summary>
        /// Database user
        /// </summary>
        public string DBUser {
            get { return dbaUser; }
            set { dbaUser = value; }
        }

        /// <summary>
        /// User password
        /// </summary>
        public string DBPass {
            get { return dbaPass; }
            set { dbaPass = value; }
        }

        /// <summary>
        /// Name of the database
        /// </summary>
        public string DBPath {
            get { return dbaPath; }
            set { dbaPath = value; }
        }

        /// <summary>
        /// IP flow address
        /// </summary>
        public string DBIpAddress {
            get { return dbaIpAddress; }
            set { dbaIpAddress = value; }
        }

        /// <summary>
        /// The database stream port
        /// </summary>
        public int DBPort {
            get { return dbaPort; }
            set { dbaPort = value; }
        }

        public bool LoginMode {
            get { return loginMode; }
            set { loginMode = value; }
        }

        /// <summary>
        /// Date and time synchronization interval between clients and server (Oracle database needs 300s)
        /// </summary>
        public int TimeSynchronizationInterval {
            get { return timeSynchronizationInterval; }
            set { timeSynchronizationInterval = value; }
        }

        /// <summary>
        /// Database name
        /// </summary>
        public string DBName {
            // When no access has been created, these properties return defaults: empty name, not
            // initialized, Oracle, and 0.
            get { return (dbaAccess == null) ? string.Empty : dbaAccess.DBName; }
        }

        /// <summary>
        /// Whether the initialization procedure was be performed
        /// </summary>
        public bool DBInitilized {
            get { return (dbaAccess == null) ? false : dbaAccess.Initialized; }
        }

        /// <summary>
        /// Database driver type
        /// </summary>
        public ObvetorDBProviderKind DBProviderKind {
            get { return (dbaAccess == null) ? ObvetorDBProviderKind.Oracle : dbaAccess.ProviderKind ; }
        }

        /// <summary>
        /// Type of database kind: Production, Test, etc.
        /// </summary>
        public int DBProd {
            get { return (dbaAccess == null) ? 0 : dbaAccess.GetDBProd(); }
        }

        /// <summary>
        /// Occurs when establishing or loss of connection to the database
        /// </summary>
        /// <param name="eventArgs">Event arguments</param>
        public event StateChangeEventHandler ConnectionStateChanged;

        /// <summary>
        /// Event that occurs when it communicates with the database occurred the ConnectionException kind of exception
        /// </summary>
        /// <param name="sender">Object that initiated the event</param>
        /// <param name="eventArgs">Event arguments</param>
        public event ConnectionErrorEventHandler ConnectionError;

        /// <summary>
        /// Gets the factory of business objects
        /// </summary>
        /// <returns>Realizacija IBaseServicesFactory interfejsa</returns>
        public IBaseServicesFactory GetServicesFactory() {
            // Creating the services factory also opens the database access through GetDBAccess and
            // builds the DAO factory if needed.
            if (serviceFactory == null) {
                serviceFactory = new ServiceFactoryOracleImpl(GetDBAccess(), GetDAOFactory());
            }
            return serviceFactory;
        }

        /// <summary>
        /// Gets the instance of class which produces objects for the access to the database
        /// </summary>
        /// <returns>Instanca objekta koji vraća instance DAO klasa</returns>
        public IDAOFactory GetDAOFactory() {
            // The DAO factory is bound to the access that exists at creation; CloseDBAccess clears
            // it so it is never left on a closed access.
            if (daoFactory == null) {
                daoFactory = new DAOFactoryOracleImpl(GetDBAccess());
            }
            return daoFactory;
        }

        /// <summary>
        /// Close all connections on the database
        /// </summary>
        public void CloseDBAccess() {
            // Does nothing if no access is open. Both factories are cleared together with the
            // access, so the next Get call rebuilds them on a new connection instead of holding
            // the closed one.
            if (dbaAccess != null) {
                dbaAccess.Close();
                // Removing a new delegate instance works because delegates compare equal by target
                // and method.
                dbaAccess.ConnectionError -= new ConnectionErrorEventHandler(this.OnConnectionError);
                dbaAccess.ConnectionStateChanged -= new System.Data.StateChangeEventHandler(this.OnConnectionStateChanged);
                daoFactory = null;
                serviceFactory = null;
                dbaAccess = null;
            }
        }

        /// <summary>
        /// Gets the instance of a class that provides communication with the database
        /// </summary>
        /// <returns>IGenericDBAccess instance</returns>
        public IGenericDBAccess GetDBAccess() {

            // Builds the access object only once; it is reused until CloseDBAccess. Connection
            // properties, LoginMode and TimeSynchronizationInterval are read only here, so later
            // changes take effect only after CloseDBAccess and the next call.
            if (dbaAccess == null) {
                // Placeholders are {0} host, {1} port, {2} service name; the data source is a full
                // TCP descriptor with a dedicated server, so no name lookup is needed.
                string csPattern = "(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1})))(CONNECT_DATA=(SERVER=DEDICATED)(SERVICE_NAME={2})))";
                OracleConnectionStringBuilder cs = new OracleConnectionStringBuilder();
                cs.UserID = dbaUser;
                cs.Password = dbaPass;
                cs.DataSource = string.Format(csPattern, dbaIpAddress, dbaPort, dbaPath);
                cs.Pooling = true;
                // SSPServer clients wait up to 180 seconds for a connection; all other client
                // types wait 30.
                if (Framework.SystemSequence.ClientType == Obvetor.XACCv3.XClientType.SSPServer) {
                    cs.ConnectionTimeout = 180;
                } else {
                    cs.ConnectionTimeout = 30;
                }
                // Login mode is checked first and overrides the client type. It allows a pool of 0
                // to 2 connections. Otherwise the pool is fixed, because min equals max: 10
                // connections for SSPServer and 6 for any other client.
                if (loginMode) {
                    cs.MinPoolSize = 0;
                    cs.MaxPoolSize = 2;
                } else if (Framework.SystemSequence.ClientType == Obvetor.XACCv3.XClientType.SSPServer) {
                    cs.MinPoolSize = 10;
                    cs.MaxPoolSize = 10;
                } else {
                    cs.MinPoolSize = 6;
                    cs.MaxPoolSize = 6;
                }
                dbaAccess = new ObvetorDBAccess(ObvetorDBProviderKind.Oracle, cs, true);
                dbaAccess.ApplicationName = Framework.SystemSequence.ClientType.ToString();
                dbaAccess.Timeout = 0;
                dbaAccess.TimeSynchronizationInterval = timeSynchronizationInterval;
                dbaAccess.UseSWD3TimeChecking = true;
                // Handlers are attached before Initialize so that errors or state changes raised
                // during initialization are still forwarded.
                dbaAccess.ConnectionError += new ConnectionErrorEventHandler(this.OnConnectionError);
                dbaAccess.ConnectionStateChanged += new System.Data.StateChangeEventHandler(this.OnConnectionStateChanged);
                dbaAccess.Initialize();
            }
            return dbaAccess;
        }

        /// <summary>
        /// Method that handles the event when an exception occurs in the process of communication with the database
        /// </summary>
        /// <param name="sender">Object that initiated the event</param>
        /// <param name="eventArgs">Event arguments</param>
        private void OnConnectionError(object sender, Obvetor.DBAccess.ExceptionEventArgs eventArgs) {
            // The original sender from the access object is passed on, not this provider.
            if (ConnectionError != null)
                this.ConnectionError(sender, eventArgs);
        }

        /// <summary>
        /// Method that handles the event when changing the connection state with the database
        /// </summary>
        /// <param name="sender">Object that initiated the event</param>
        /// <param name="eventArgs">Event arguments</param>
        private void OnConnectionStateChanged(object sender, StateChangeEventArgs eventArgs) {
            if (ConnectionStateChanged != null)
                this.ConnectionStateChanged(sender, eventArgs);
        }
    }
}
