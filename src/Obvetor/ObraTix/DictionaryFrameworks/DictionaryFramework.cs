using System;
namespace Obvetor.ObraTix.DictionaryFrameworks
{
    using Obvetor.ObraTix.DataModelFacades;

    using Obvetor.Devices;
    using Obvetor.Devices.Facade;

    using Obvetor.Shared.Licencing.Certificates;
    using Obvetor.Shared.Licencing.Management;

    using Obvetor.XACCv3;


    /// <summary>
    /// Class that wraps framework static getters.
    /// </summary>
    public static class DictionaryFramework
    {
        #region private fields and properties

        /// <summary>
        /// Контекст работы с СДП.
        /// </summary>
        private static IXACC xacc;

        /// <summary>
        /// The cert manager.
        /// </summary>
        private static ICertManager certManager;

        /// <summary>
        /// Контекст работы с СДП.
        /// </summary>
        public static IXACC XACC
        {
            get
            {
                // Static and shared by the whole process. It stays null until something assigns
                // it.
                return xacc;
            }

            set
            {
                xacc = value;
            }
        }

        /// <summary>
        /// Получает менеджер сертификатов.
        /// </summary>
        public static ICertManager CertManager
        {
            get
            {
                // Static and shared by the whole process. It stays null until assigned, and then
                // CertUserData also returns null.
                return certManager;
            }

            set
            {
                certManager = value;
            }
        }

        /// <summary>
        /// Gets the cert user data.
        /// </summary>
        public static IUserCertData CertUserData
        {
            get
            {
                // The certificate is fetched again on every read and is not cached. With no cert
                // manager set, the result is null.
                if (certManager != null)
                {
                    // The certificate is looked up by the manager's own CustomerID.
                    return certManager.GetCert(certManager.CustomerID);
                }

                return null;
            }
        }

        #endregion

        /// <summary>
        /// Gets <see cref="ObraTix.DataModelFacades.FactoryProvider"/> static instance.
        /// </summary>
        public static IFactoryProvider FactoryProvider
        {
            get
            {
                // These getters forward to DataFramework on each read and keep no copy of their
                // own. They show whatever DataFramework holds at that moment.
                return DataFramework.FactoryProvider;
            }
        }

        /// <summary>
        /// Gets <see cref="ObraTix.DataFramework.LoggedUser"/> static instance.
        /// </summary>
        public static DataFramework.LoggedUserRecord LoggedUser
        {
            get
            {
                return DataFramework.LoggedUser;
            }
        }

        /// <summary>
        /// Gets ServicesFactory static instance.
        /// </summary>
        public static ObraTix.Services.Facade.ISharedServicesFactory ServicesFactory
        {
            get
            {
                // The "as" cast gives null when the factory exists but does not implement
                // ISharedServicesFactory. Callers must check for null even when DataFramework has
                // a factory.
                return DataFramework.ServicesFactory as ObraTix.Services.Facade.ISharedServicesFactory;
            }
        }

        /// <summary>
        ///  Gets ObraTix.DAO.Facade.IDAOFactory static instance.
        /// </summary>
        public static ObraTix.DAO.Facade.IDAOFactory DAOFactory
        {
            get
            {
                return DataFramework.DAOFactory;
            }
        }

        /// <summary>
        /// Gets Obvetor.LogWriter.SimpleLogWriter static instance.
        /// </summary>
        public static Obvetor.LogWriter.SimpleLogWriter Logger
        {
            get
            {
                return DataFramework.Logger;
            }
        }

        /// <summary>
        /// Gets <see cref="ObraTix.DataModelFacades.GenericDictionaryFramework"/> static instance.
        /// </summary>
        public static IGenericDictionaryFramework GenericDictionaryFramework
        {
            get
            {
                return DataFramework.GenericDictionaryFramework;
            }
        }

        /// <summary>
        /// Gets <see cref="ObraTix.DataModelFacades.ADMDictionaryFramework"/> static instance.
        /// </summary>
        public static IADMDictionaryFramework AdmDictionaryFramework
        {
            get
            {
                return DataFramework.AdmDictionaryFramework;
            }
        }

        /// <summary>
        /// Gets DataModelFacades.OUDictionaryFramework static instance.
        /// </summary>
        public static IOUDictionaryFramework OUDictionaryFramework
        {
            get
            {
                return DataFramework.OUDictionaryFramework;
            }
        }

        /// <summary>
        /// Gets <see cref="ObraTix.DataModelFacades.RolesManager"/> static instance.
        /// </summary>
        public static IRolesManager RolesManager
        {
            get
            {
                return DataFramework.RolesManager;
            }
        }

        /// <summary>
        /// Gets KOgFramework static instance.
        /// </summary>
        public static IKOGDictionaryFramework KOGDictionaryFramework
        {
            get
            {
                return DataFramework.KOGDictionaryFramework;
            }
        }

        /// <summary>
        /// Gets DefaultSystemParameters.
        /// </summary>
        public static ISystemParameters SystemParameters
        {
            get
            {
                return DataFramework.SystemParameters;
            }
        }

        /// <summary>
        /// Gets DeviceManager static instance.
        /// </summary>
        public static Obvetor.Devices.Facade.IDeviceManager DeviceManager
        {
            get
            {
                return DataFramework.DeviceManager;
            }
        }

        /// <summary>
        /// Gets the D B_ prod.
        /// </summary>
        public static int DBProd
        {
            get { return DataFramework.DBProd; }
        }

        /// <summary>
        /// Gets business time.
        /// </summary>
        /// <returns> The <see cref="DateTime"/>. </returns>
        public static DateTime GetBusinessTime()
        {
            if (DataFramework.ServicesFactory == null)
            {
                // Without a services factory, the machine's local clock is used instead of
                // business time, so the result can differ from the server's business time. The
                // value is the same as DateTime.Now and marked Local.
                return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);
            }
            
            // This reads DataFramework.ServicesFactory directly rather than the ServicesFactory
            // property. A factory that does not implement ISharedServicesFactory still supplies
            // the time here.
            return DataFramework.ServicesFactory.GetBusinessTime();
        }
    }
}
