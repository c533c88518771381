using System;
using System.Xml;
using System.Security.Cryptography;
using Obvetor.Shared.Licencing.Certificates;

namespace Obvetor.Shared.Licencing.Management
{
    ///<summary>
    ///Bazowa klasa implementująca interfejs magazynu certyfikatów
    ///</summary>
    public abstract class BaseCertStorage : ICertStorage
    {
        ///<summary>
        ///Event informujący o zmianie zawartości magazynu
        ///</summary>
        private event EventHandler CertChangeEvent;
        /// <summary>
        /// Explicit implementation of the interface event, backed by the private delegate.
        /// </summary>
        event EventHandler ICertStorage.OnCertChanged
        {
            add
            {
                if (CertChangeEvent != null)
                {
                    lock (CertChangeEvent)
                    {
                        CertChangeEvent += value;
                    }
                }
                else
                {
                    // The first handler is wrapped in a new delegate rather than added directly.
                    CertChangeEvent = new EventHandler(value.Invoke);
                }
            }
            remove
            {
                if (CertChangeEvent != null)
                {
                    lock (CertChangeEvent)
                    {
                        CertChangeEvent -= value;
                    }
                }
            }
        }

        /// <summary>
        /// Only true after a successful load; IsInitialized also requires a filled container.
        /// </summary>
        protected bool isInitialized = false;
        protected CertConfig paramsConfig;
        protected CertsContainer certsContainer;
        private AccessMode accessMode = AccessMode.amNone;

        /// <summary>
        /// The parameterless constructor only creates a default config; Setup has to be called
        /// before use.
        /// </summary>
        public BaseCertStorage()
        {
            paramsConfig = new CertConfig();
        }

        /// <summary>
        /// Setup is called from the base constructor, so derived overrides run before derived
        /// fields are initialised.
        /// </summary>
        public BaseCertStorage(CertConfig config)
        {
            Setup(config);
        }

        ///<summary>
        ///Nazwa parametru konfiguracji określajaca rodzaj magazynu certyfikatów
        ///</summary>
        public static string CERT_PARAM_KEY_STORAGE_KIND
        {
            get
            {
                return "StorageKind";
            }
        }        

        ///<summary>
        ///Rodzaj magazynu certyfikatów
        ///</summary>
        public abstract CertStorageKind StorageKind
        {
            get;
        }

        ///<summary>
        ///Nazwa magazynu certyfikatów
        ///</summary>
        public abstract string StorageName
        {
            get;
        }

        ///<summary>
        ///Opis magazynu certyfikatów
        ///</summary>
        public abstract string StorageDesc
        {
            get;
        }

        ///<summary>
        ///Tryb dostępu
        ///</summary>
        public AccessMode AccessMode
        {
            get
            {
                return accessMode;
            }
            set
            {
                accessMode = value;
            }
        }

        ///<summary>
        ///Czy magazyny certyfikatów jest zainicjowany
        ///</summary>
        public bool IsInitialized
        {
            get
            {
                return isInitialized && (certsContainer != null);
            }
        }

        ///<summary>
        ///Paramety konfiguracji magazynu certyfikatów
        ///</summary>
        public CertConfig StorageConfig
        {
            get
            {
                return paramsConfig;
            }
        }

        ///<summary>
        ///Wywołanie eventu zmiany zawartości magazynu certyfikatów
        ///</summary>
        public void CertChanged()
        {
            // Copying to a local keeps the null check and the call on the same delegate if the
            // handlers change in between.
            EventHandler handler = CertChangeEvent;
            if (handler != null)
            {
                CertChangeEventArgs args = new CertChangeEventArgs();
                args.StorageName = StorageName;
                handler(this, args);
            }
        }

        ///<summary>
        ///Zapis/aktualizacja certyfikatu
        ///</summary>
        /// <param name="containerXML"></param>
        /// <param name="forceUpdate"></param>
        public virtual void PutCertXML(XmlDocument containerXML, bool forceUpdate)
        {
            // Replacing an existing container requires forceUpdate, which stops accidental
            // overwrites.
            if (certsContainer != null && !forceUpdate)
            {
                throw new ArgumentException("Magazyn certyfikatów już istnieje. Aby go zastąpić należy użyć opcji 'force'.");
            }

            // The access mode defaults to amNone, so AccessMode must be set to amRW before any
            // write.
            if (accessMode != AccessMode.amRW)
            {
                throw new InvalidOperationException("Brak uprawnień do modyfikacji certyfikatu");
            }

            try
            {
                FillCertContainer(containerXML);
                CertChanged();
            }
            catch (Exception e)
            {
                throw new Exception("Błąd podczas inicjalizacji certyfikatu: " + e.Message);
            }
        }

        ///<summary>
        ///Inicjalizacja magazynu certyfikatów
        ///</summary>
        /// <param name="configParams"></param>
        public virtual void Setup(CertConfig configParams)
        {
            Setup(configParams, false);
        }

        ///<summary>
        ///Inicjalizacja magazynu certyfikatów bez ładowania magazynu
        ///</summary>
        /// <param name="configParams">Parametry konfiguracji certyfikatu</param>
        /// <param name="skipLoad">Pomiń załadowanie certyfikatu z magazynu</param>
        public virtual void Setup(CertConfig configParams, bool skipLoad)
        {
            paramsConfig = configParams;
            try
            {
                CheckParams();
                // Listeners are notified when the config changes, even before any certificate is
                // loaded.
                CertChanged();
            }
            catch (ArgumentException e)
            {
                throw new CertException("Podane parametry konfiguracji są nieprawidłowe dla danego rodzaju magazynu certyfikatów: " + e.Message);
            }
        }

        ///<summary>
        ///Lista ID użytkowników
        ///</summary>
        public long[] GetUsers()
        {
            if (certsContainer == null)
            {
                return null;
            }

            return certsContainer.GetUsersIDs();
        }

        ///<summary>
        ///Dane pojedynczego użytkownika
        ///</summary>
        /// <param name="userID"></param>
        public IUserCertData GetUserCertData(long userID)
        {
            if (certsContainer == null)
            {
                throw new CertException("Nie zainicjowano magazynu certyfikatów");
            }

            return certsContainer.GetUserCertData(userID);
        }

        ///<summary>
        ///Suma licencji dla wszystkich użytkowników przechowywanych w magazynie łączna liczba licencji na stanowiska ustawiona dla wszystkich użytkowników Klienta wskazywanego przez aplikację (nie jest to podzielone na niezależne aplikacje i sumowane)
        ///</summary>
        public int GetNotPerStandLicencesCount()
        {
            int result = 0;
            if (certsContainer != null)
            {
                long[] usersIDs = certsContainer.GetUsersIDs();
                foreach (long userID in usersIDs)
                {
                    // The cast assumes that every stored item is a UserCert.
                    UserCert userCert = (UserCert)certsContainer.GetUserCertData(userID);
                    if (userCert != null)
                    {
                        result += userCert.GetNotPerStandLicencesCount();
                    }
                }
            }
            return result;
        }

        ///<summary>
        ///Parametry konfiguracji magazynu certyfikatów
        ///</summary>
        /// <param name="paramKey"></param>
        public abstract string GetParamDescription(string paramKey);

        ///<summary>
        ///Autoryzacja operatora
        ///</summary>
        /// <param name="token"></param>
        public abstract AccessMode Auth(CertAuthToken token);


        ///<summary>
        ///Sprawdzenie poprawności ustawienia parametrów konfiguracji magazynu certyfikatów
        ///</summary>
        protected abstract bool CheckParams();

        ///<summary>
        ///Wczytanie zawartości certyfikatu z magazynu
        ///</summary>
        protected abstract void LoadCertContainer();

        ///<summary>
        ///Aktualizacja zawartości obiektu z danymi certyfikatu na podstawie zawartości magazynu
        ///</summary>
        /// <param name="certXMlDoc"></param>
        protected void FillCertContainer(XmlDocument certXMlDoc)
        {
            // Signatures are always checked against the built-in public key, whatever storage the
            // XML came from.
            RSACryptoServiceProvider publicKey = new RSACryptoServiceProvider();
            publicKey.FromXmlString(Certificate.PublicXMLRSAKey);
            try
            {
                // Verification happens when the container is built; any failure there is rethrown
                // as a CertException with the message only.
                certsContainer = new CertsContainer(certXMlDoc.OuterXml, publicKey);
            }
            catch (Exception e)
            {
                throw new CertException(e.Message);
            }
        }
    }
}
