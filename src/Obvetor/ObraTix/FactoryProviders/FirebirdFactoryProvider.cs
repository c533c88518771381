/*
 * Builds and caches the Firebird database access object and the DAO and services factories that
 * sit on it. Connection settings are read only when GetDBAccess creates the access object, so
 * later changes need a CloseDBAccess first. GetServicesFactory and GetDAOFactory both route
 * through GetDBAccess, so one access instance is shared. CloseDBAccess closes that instance and
 * clears every cached object so the next call rebuilds them. Connection errors and state changes
 * are re-raised through the provider's events.
 */
using FirebirdSql.Data.Isql;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAOFirebird.Factory;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.ServicesFirebird.Factory;
using System.Data;
using System.Data.Common;
using static Obvetor.ObraTix.Framework;
using Obvetor.XACCv3;
using Obvetor.DBAccess.Implementation;
using Obvetor.DBAccess;
using Obvetor.DBAccess.Facade;

namespace Obvetor.ObraTix.FactoryProviders
{
    public class FirebirdFactoryProvider : IFactoryProvider
    {
        #region IFactoryProvider Members

        private string dbaUser = null;
        private string dbaPass = null;
        private string dbaPath = null;
        private string dbaIpAddress = null;
        private int dbaPort = 0;
        private bool loginMode = false;
        
        /// <summary>
        /// Created lazily and shared by both factories; CloseDBAccess resets all three together.
        /// </summary>
        private IGenericDBAccess dbaAccess = null;
        private IDAOFactory daoFactory = null;
        private IBaseServicesFactory serviceFactory = null;

        /// <summary>
        /// Handed to the access object on creation; the default is 300, in the access layer's own
        /// unit.
        /// </summary>
        private int timeSynchronizationInterval = 300;

        public string DBUser
        {
            get { return dbaUser; }
            set { dbaUser = value; }
        }

        public string DBPass
        {
            get { return dbaPass; }
            set { dbaPass = value; }
        }

        public string DBPath
        {
            get { return dbaPath; }
            set { dbaPath = value; }
        }

        public string DBIpAddress
        {
            get { return dbaIpAddress; }
            set { dbaIpAddress = value; }
        }

        public int DBPort
        {
            get { return dbaPort; }
            set { dbaPort = value; }
        }

        public bool LoginMode
        {
            get { return loginMode; }
            set { loginMode = value; }
        }

        public int TimeSynchronizationInterval
        {
            get { return timeSynchronizationInterval; }
            set { timeSynchronizationInterval = value; }
        }

        public event StateChangeEventHandler ConnectionStateChanged;

        public event ConnectionErrorEventHandler ConnectionError;

        /// <summary>
        /// Reading these never opens the connection; with no access object they yield an empty
        /// string, false, Unknown and 0.
        /// </summary>
        public string DBName
        {
            get { return dbaAccess == null ? string.Empty : dbaAccess.DBName; }
        }

        public bool DBInitilized
        {
            get { return dbaAccess == null ? false : dbaAccess.Initialized; }
        }

        public ObvetorDBProviderKind DBProviderKind
        {
            get { return dbaAccess == null ? ObvetorDBProviderKind.Unknown : dbaAccess.ProviderKind; }
        }

        public int DBProd
        {
            get { return dbaAccess == null ? 0 : dbaAccess.GetDBProd(); }
        }


        /// <summary>
        /// calls to this factory provider may be invoked by controllers so be sure to use context where necessary
        /// </summary>
        /// <returns></returns>
        public IBaseServicesFactory GetServicesFactory()
        {
            if (serviceFactory == null)
            {
                // GetDBAccess is evaluated first, so the DAO factory created next is bound to the
                // same access object.
                serviceFactory = new ServiceFactoryFirebirdImpl(GetDBAccess(), GetDAOFactory());
            }
            return serviceFactory;
        }

        public IDAOFactory GetDAOFactory()
        {
            if (daoFactory == null)
            {
                daoFactory = new DAOFactoryFirebirdImpl(GetDBAccess());
            }
            return daoFactory;
        }

        public void CloseDBAccess()
        {
            if (dbaAccess != null)
            {
                // Handlers are detached only after Close, so events raised while closing still
                // reach subscribers.
                dbaAccess.Close();
                dbaAccess.ConnectionError -= OnConnectionError;
                dbaAccess.ConnectionStateChanged -= OnConnectionStateChanged;
                // The factories reference the closed access object, so they are discarded too and
                // rebuilt on the next call.
                daoFactory = null;
                serviceFactory = null;
                dbaAccess = null;
            }
        }

        public IGenericDBAccess GetDBAccess()
        {
            if (dbaAccess == null)
            {
                FbConnectionStringBuilder cs = new FbConnectionStringBuilder();               
                cs.UserID = dbaUser;
                cs.Password = dbaPass;
                // The port is written into the database string as host/port:path, so it is always
                // included; for example, "server", 3050 and "data.fdb" give
                // "server/3050:data.fdb".
                cs.Database = string.Format("{0}/{1}:{2}", dbaIpAddress, dbaPort, dbaPath);
                cs.Pooling = true;
                
                // Connection timeout in seconds: 180 for the SemafornaAplikacija client, 30
                // otherwise.
                if (SystemSequence.ClientType == XClientType.SemafornaAplikacija)
                {
                    cs.ConnectionTimeout = 180;
                }
                else
                {
                    cs.ConnectionTimeout = 30;
                }

                // Login mode uses a pool of at most 2 with none pre-opened; otherwise 6 stay open,
                // rising to 20 for SemafornaAplikacija and fixed at 6 for other clients.
                if (loginMode)
                {
                    cs.MinPoolSize = 0;
                    cs.MaxPoolSize = 2;
                }
                else
                {
                    if (SystemSequence.ClientType == XClientType.SemafornaAplikacija)
                    {
                        cs.MinPoolSize = 6;
                        cs.MaxPoolSize = 20;
                    }
                    else
                    {
                        cs.MinPoolSize = 6;
                        cs.MaxPoolSize = 6;
                    }
                }

                dbaAccess = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird, cs, true);

                dbaAccess.Timeout = 60;
                dbaAccess.TimeSynchronizationInterval = timeSynchronizationInterval;
                // Set before Initialize so it is in effect from the first connection.
                dbaAccess.UseSWD3TimeChecking = true;
                
                // Subscribed before Initialize so that failures during initialization are already
                // forwarded.
                dbaAccess.ConnectionError += OnConnectionError;
                dbaAccess.ConnectionStateChanged += OnConnectionStateChanged;

                dbaAccess.Initialize();
            }
            return dbaAccess;
        }
        #endregion

        /// <summary>
        /// Passes the event on unchanged; with no subscribers it is ignored.
        /// </summary>
        private void OnConnectionError(object sender, Obvetor.DBAccess.ExceptionEventArgs eventArgs)
        {
            if (ConnectionError != null)
            {
                ConnectionError(sender, eventArgs);
            }
        }

        private void OnConnectionStateChanged(object sender, StateChangeEventArgs eventArgs)
        {
            if (ConnectionStateChanged != null)
            {
                ConnectionStateChanged(sender, eventArgs);
            }
        }
    }
}
