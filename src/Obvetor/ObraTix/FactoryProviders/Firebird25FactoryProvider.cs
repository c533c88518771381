/*
 * Builds and caches the Firebird 2.5 database access object, plus the DAO and services factories
 * built on top of it. The connection settings are plain properties that GetDBAccess reads only
 * when it creates the access object. Changes made after that take effect only once CloseDBAccess
 * has dropped the cached objects. GetServicesFactory and GetDAOFactory both go through
 * GetDBAccess, so whichever is called first opens the connection, and both factories share one
 * access instance. Connection errors and state changes from the access object are re-raised
 * through the provider's own events.
 */
using FirebirdSql.Data.Isql;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DataModelFacades;
using System.Data;
using System.Data.Common;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using static Obvetor.ObraTix.Framework;
using Obvetor.XACCv3;
using Obvetor.DBAccess.Implementation;
using Obvetor.DBAccess;
using Obvetor.DBAccess.Facade;

namespace Obvetor.ObraTix.FactoryProviders
{
    public class Firebird25FactoryProvider : IFactoryProvider
    {
        #region IFactoryProvider Members

        /// <summary>
        /// Connection settings, consumed only when GetDBAccess builds a new access object; setting
        /// them later changes nothing until CloseDBAccess has run.
        /// </summary>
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
        /// Handed to the access object when it is created; the default is 300, in whatever unit the
        /// access layer uses.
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
        /// These status properties never create the connection: before GetDBAccess runs, or after
        /// CloseDBAccess, they return an empty string, false, Unknown and 0.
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
                // GetDBAccess is evaluated before GetDAOFactory, so on a cold start the access
                // object is created first and the DAO factory is then built on that same object.
                serviceFactory = new ServiceFactoryFirebird25Impl(GetDBAccess(), GetDAOFactory());
            }
            return serviceFactory;
        }

        public IDAOFactory GetDAOFactory()
        {
            if (daoFactory == null)
            {
                daoFactory = new DAOFactoryFirebird25Impl(GetDBAccess());
            }
            return daoFactory;
        }

        public void CloseDBAccess()
        {
            if (dbaAccess != null)
            {
                // Close runs while the handlers are still attached, so events raised during
                // closing are still forwarded; after the detach, the old object no longer reaches
                // this provider's subscribers.
                dbaAccess.Close();
                dbaAccess.ConnectionError -= OnConnectionError;
                dbaAccess.ConnectionStateChanged -= OnConnectionStateChanged;
                // The factories hold the old access object, so they are dropped as well; the next
                // Get call rebuilds all three from the current settings.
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
                cs.Charset = "WIN1250";
                cs.UserID = dbaUser;
                cs.Password = dbaPass;
                // Firebird host:path form, with the port set separately; for example, host
                // "server" and path "data.fdb" give "server:data.fdb".
                cs.Database = string.Format("{0}:{1}", dbaIpAddress, dbaPath);
                // A port of zero leaves the builder's port untouched, so the client library
                // default applies.
                if (dbaPort != 0)
                {
                    cs.Port = dbaPort;
                }
                cs.Pooling = true;
                // Connection timeout in seconds: 180 for the SemafornaAplikacija client, 30 for
                // every other client.
                if (SystemSequence.ClientType == XClientType.SemafornaAplikacija)
                {
                    cs.ConnectionTimeout = 180;
                }
                else
                {
                    cs.ConnectionTimeout = 30;
                }

                // Pool limits: login mode opens no connections up front and caps the pool at 2;
                // otherwise 6 are kept, and the cap is 20 for SemafornaAplikacija and 6 for other
                // clients.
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

                Obvetor.DBAccess.Implementation.ObvetorDBProviderKind kind;
                if (SystemSequence.ClientType == XClientType.SemafornaAplikacija)
                {
                    kind = Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25;
                }
                else
                {
                    kind = Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25;
                }

                dbaAccess = new ObvetorDBAccess(kind, cs, true);

                dbaAccess.Timeout = 60;
                dbaAccess.TimeSynchronizationInterval = timeSynchronizationInterval;

                // Subscribed before Initialize, so errors and state changes raised during
                // initialization already reach the provider's events.
                dbaAccess.ConnectionError += OnConnectionError;
                dbaAccess.ConnectionStateChanged += OnConnectionStateChanged;

                dbaAccess.Initialize();
            }
            return dbaAccess;
        }
        #endregion

        /// <summary>
        /// Re-raises the event with the original sender and arguments; if nobody is subscribed, the
        /// event is dropped.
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
