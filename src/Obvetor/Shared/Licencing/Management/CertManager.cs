/*
 * Chooses and opens the certificate storage for the application and answers licence questions
 * against it. Each constructor builds a CertConfig, whose values live in the shared LicSettings
 * instance. LoadCertificate then reads the StorageKind parameter and creates either a file storage
 * or a database storage, giving the latter its database access object before Setup so that it can
 * load the certificate. InitApp wraps this: it sets the settings path and customer id, builds a
 * manager, fetches the customer's certificate and returns the manager only if that certificate
 * allows the given application, version and destination at the given time.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess.Implementation;

namespace Obvetor.Shared.Licencing.Management
{  
    ///<summary>
    ///Zarządca magazynów certyfikatów
    ///</summary>
    public class CertManager : ICertManager
    {
        ///<summary>
        ///Ścieżka do pliku konfiguracyjnego magazynu certyfikatów
        ///</summary>
        public static string ConfigFilePath
        {
            get
            {
                return LicSettings.Instance.CertConfigFile.Trim();
            }
            set
            {
                // Any failure while storing or serializing the path is swallowed, so callers get
                // no signal that the file was not written.
                try
                {
                    LicSettings.Instance.CertConfigFile = value;
                    LicSettings.Serialize();
                }
                catch { }
            }
        }

        ///<summary>
        ///Domyśna nazwa pliku z danymi certyfikatów
        ///</summary>
        public static string DEF_CERT_FILE_PATH
        {
            get
            {
                return @"C:\Temp\certificate.xml";
            }
        }       

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        ///<summary>
        ///Aktualne ustawienia
        ///</summary>
        public CertConfig Config
        {
            get
            {
                return config;
            }
        }

        ///<summary>
        ///Identyfikator klienta
        ///</summary>
        public long CustomerID
        {
            get
            {
                // Uses the same fallback as the static lookup: the settings value first, then the
                // customerID application setting.
                return GetAppConfigCustomerID(true);
            }
        }

        ///<summary>
        ///Rodzaj magazynu certyfikatów
        ///</summary>
        public CertStorageKind StorageKind
        {
            get
            {
                return certStorage.StorageKind;
            }
        }

        ///<summary>
        ///Nazwa magazynu
        ///</summary>
        public string StorageName
        {
            get
            {
                return certStorage.StorageName;
            }
        }

        ///<summary>
        ///Opis magazynu
        ///</summary>
        public string StorageDescription
        {
            get
            {
                return certStorage.StorageDesc;
            }
        }
        
        ///<summary>
        ///Domyślna nazwa pliku z ustawieniami dotyczącymi certyfikatu
        ///</summary>
        private static string DEF_CFG_FILE_PATH
        {
            get
            {
                // Builds the path from the Windows Forms startup directory; for example, a startup
                // path of C:\App gives C:\App\Certs.config.
                return Application.StartupPath + @"\Certs.config";
            }
        }

        ///<summary>
        ///Identyfikator klienta
        ///</summary>
        public static long GetAppConfigCustomerID(bool readOnly)
        {
            long result = 0;
            try
            {
                result =  LicSettings.Instance.CustomerId;
            }
            catch
            {
                result = 0;
            }
            // A zero from the settings, or an exception while reading them, means the settings
            // hold no customer id, so the customerID value in the application config file is tried
            // next.
            if (result == 0)
            {
                try
                {
                    // Convert.ToInt32 returns 0 for a missing (null) setting and throws for
                    // non-numeric text, which the catch also maps to 0; for example, an entry of
                    // 42 gives 42, while abc gives 0. Zero is therefore the result when neither
                    // source holds an id.
                    result = Convert.ToInt32(ConfigurationManager.AppSettings["customerID"]);
                }
                catch
                {
                    result = 0;
                }
            }
            return result;
        }

        public static long GetAppConfigCustomerID()
        {
            return GetAppConfigCustomerID(false);
        }

        /// <summary>
        /// config wraps the shared LicSettings values; certStorage is set by LoadCertificate and
        /// used by every storage member; dbAccess is null when the default constructor is used,
        /// until InitDBAccess supplies one.
        /// </summary>
        private CertConfig config;
        private ICertStorage certStorage; 
        private IGenericDBAccess dbAccess;
        ///<summary>
        ///Default constructor
        ///</summary>
        public CertManager() : this(null){}

        public CertManager(IGenericDBAccess dbAccess)
        {
            this.dbAccess = dbAccess;
            // The config must exist before LoadCertificate, which reads the storage kind from it;
            // with a database storage kind and a null dbAccess, the load fails with a
            // CertException.
            InitConfigFile();
            LoadCertificate();
        }

        public CertManager(string configFilePath, IGenericDBAccess dbAccess)
        {
            // The settings path is assigned before this constructor reads any settings.
            LicSettings.CustomSettingsPath = configFilePath;
            this.dbAccess = dbAccess;
            InitConfigFile();
            LoadCertificate();
        }

        ///<summary>
        ///Konstruktor dla magazynu certyfikatów przechowywanych w bazie danych
        ///</summary>
        /// <param name="skipLoad"></param>
        /// <param name="dbAccess"></param>
        public CertManager(bool skipLoad, IGenericDBAccess dbAccess)
        {
            this.dbAccess = dbAccess;
            InitConfigFile();
            // Forces the storage kind to the database variant in the shared settings before
            // loading, whatever value was stored there.
            if (config.Params.ContainsKey(BaseCertStorage.CERT_PARAM_KEY_STORAGE_KIND))
            {
                config[BaseCertStorage.CERT_PARAM_KEY_STORAGE_KIND] = Enum.GetName(typeof(CertStorageKind), CertStorageKind.cskDB);
            }
            else
            {
                config.Params.Add(BaseCertStorage.CERT_PARAM_KEY_STORAGE_KIND, Enum.GetName(typeof(CertStorageKind), CertStorageKind.cskDB));
            }

            // With skipLoad true, the database storage is configured but no certificate is read,
            // so GetCert throws CertException until a certificate is stored.
            LoadCertificate(skipLoad);
        }

        //Próbuje wyciągnąć ID klienta z pliku konfiguracyjnego aplikacji używającej komponent
        ///<summary>
        ///Init application
        ///</summary>
        /// <param name="clientId"></param>
        /// <param name="appID"></param>
        /// <param name="appVersion"></param>
        /// <param name="clientDestination"></param>
        /// <param name="dbAccess"></param>
        /// <param name="current"></param>
        public static CertManager InitApp(int? clientId, int appID, string appVersion, string clientDestination, IGenericDBAccess dbAccess, DateTime current)
        {
            // Passes an empty settings path, which the longer overload assigns to
            // LicSettings.CustomSettingsPath.
            return InitApp(clientId, appID, appVersion, clientDestination, dbAccess, string.Empty, current);
        }

        public static CertManager InitApp(int? clientId, int appID, string appVersion, string clientDestination, IGenericDBAccess dbAccess, string customSettingsPath, DateTime current)
        {
            LicSettings.CustomSettingsPath = customSettingsPath;
            
            // A client id from the caller is used only when the settings hold none; an existing
            // non-zero id is kept.
            if (LicSettings.Instance.CustomerId == 0 && clientId != null)
            {
                LicSettings.Instance.CustomerId = (long)clientId;
            }

            CertManager result = null;
            IUserCertData cert = null;

            result = new CertManager(dbAccess);

            // The customer id is passed as the user id; if the database storage found no
            // certificate, GetCert throws CertException instead of returning null.
            cert = result.GetCert(GetAppConfigCustomerID());

            //Jeżeli certyfikat jest z lokalnego magazynu, to musi być to certyfikat stanowiskowy
            if (cert != null && result != null && result.StorageKind == CertStorageKind.cskFile && cert.GetAppLicenceKind(appID) != LicenceKind.lkPerStandCountLimit)
            {
                throw new UnauthorizedAccessException("W przypadku przechowywania certyfikatu w magazynie plikowym certyfikatów, wymagane jest aby dla danej aplikacji wystawiono licencję typu stanowiskowego.");
            }
            else if (cert != null && cert.ContainsAppCert(appID, appVersion, current) && cert.CanRunApp(appID, clientDestination, current))
            {
                return result;
            }

            return null;            
        }

        ///<summary>
        ///Init application
        ///</summary>
        /// <param name="clientId"></param>
        /// <param name="appID"></param>
        /// <param name="appVersion"></param>
        /// <param name="clientDestination"></param>
        /// <param name="current"></param>
        public static CertManager InitApp(int? clientId, int appID, string appVersion, string clientDestination, DateTime current)
        {
            // Supplies no database access, so construction succeeds only when the configured
            // storage kind is the file storage.
            return InitApp(clientId, appID, appVersion, clientDestination, null, current);
        }
        
        public void InitDBAccess(IGenericDBAccess db)
        {
            this.dbAccess = db;
            // Only a database storage takes the new access object, and it is not reloaded, so a
            // certificate missing at construction stays missing.
            if (certStorage is DBCertStorage)
            {
                (certStorage as DBCertStorage).InitDBAccess(dbAccess);
            }
        }

        ///<summary>
        ///Save setting file
        ///</summary>
        public void SaveConfig()
        {
            SaveConfigFile();
        }

        ///<summary>
        ///Get cert info for user
        ///</summary>
        /// <param name="userID"></param>
        public IUserCertData GetCert(long userID)
        {
            return certStorage.GetUserCertData(userID);
        }

        ///<summary>
        ///Init config
        ///</summary>
        private void InitConfigFile()
        {
            config = new CertConfig();
        }

        ///<summary>
        ///Load cert form storage
        ///</summary>
        private void LoadCertificate()
        {
            LoadCertificate(false);
        }

        ///<summary>
        ///Certificate loader
        ///</summary>
        /// <param name="skipLoad"></param>
        private void LoadCertificate(bool skipLoad)
        {
            if (LicSettings.Instance.CustomerId == 0)
            {
                GetAppConfigCustomerID();                
            }

            CertStorageKind storageKind;
            try
            {
                // Parsing ignores case, so a value of cskdb selects cskDB; a missing key gives
                // null and, like any unknown name, ends in this CertException.
                storageKind = (CertStorageKind)Enum.Parse(typeof(CertStorageKind), config[BaseCertStorage.CERT_PARAM_KEY_STORAGE_KIND], true);
            }
            catch
            {
                throw new CertException("Błąd w pliku konfiguracyjnym certyfikatu.");
            }

            try
            {
                switch (storageKind)
                {
                    case CertStorageKind.cskFile:
                        certStorage = new FileCertStorage();
                        certStorage.Setup(config, skipLoad);
                        break;
                    case CertStorageKind.cskDB:
                        // The database storage needs its access object before Setup, because Setup
                        // loads the certificate and LoadCertContainer refuses to run without it.
                        certStorage = new DBCertStorage();
                        (certStorage as DBCertStorage).InitDBAccess(dbAccess);
                        certStorage.Setup(config, skipLoad);
                        break;
                    default:
                        throw new CertException("Podany rodzaj magazynu certyfikatu nie jest obsługiwany");
                }
            }
            catch (Exception e)
            {
                // Every failure, including the unsupported-kind CertException above, is rewrapped,
                // so callers see a single CertException carrying the inner message.
                throw new CertException(string.Format("Błąd podczas inicjalizacji magazynu certyfikatów: {0}", e.Message));
            }
        }

        //Zapis konfiguracji
        private void SaveConfigFile()
        {
            config.Save();
        }
        
    }
}
