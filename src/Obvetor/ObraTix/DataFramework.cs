/*
 * Holds process-wide shared state in static fields: data-access and service factories, dictionary
 * lookups, system parameters, a device manager, a logger, the current logged-in user and a few
 * settings, each behind a plain get/set property. Nothing here creates these objects, so startup
 * code must assign them through the setters before anything reads them; until then the getters
 * return null or zero. LoggedUserRecord reads back into this class for its OU lookup.
 * GetBusinessTime asks the assigned DAO factory for the time and falls back to the local clock
 * while none is set, and SHA1Encrypt is a standalone helper that turns a string into a hex digest.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Security;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.Devices.Facade;
using Obvetor.LogWriter;



using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;




namespace Obvetor.ObraTix
{
    /// <summary>
    /// Every member is static, so each setter replaces the single shared value for every caller in
    /// the process.
    /// </summary>
    public static class DataFramework
    {
        /// <summary>
        /// Returned unchanged by AesKey; being readonly, it is set once when the type initializes
        /// and never reassigned.
        /// </summary>
        private static readonly string aesKey = "<AES_KEY_PLACEHOLDER>";
        private static readonly string aesIV = "<AES_IV_PLACEHOLDER>";

        static BSISPersonDisplayTypes bsisPersonDisplay;
        /// <summary>
        /// Stays 0 until DBProd is assigned; this class only stores it and does not read it.
        /// </summary>
        static int dbProd;

        static IRolesManager rolesManager;
        static IFactoryProvider factoryProvider;
        static IDAOFactory daoFactory;
        static IBaseServicesFactory servicesFactory;
        static IGenericDictionaryFramework genericDictionaryFramework;
        static IADMDictionaryFramework admDictionaryFramework;
        static IOUDictionaryFramework ouDictionaryFramework;
        static IKOGDictionaryFramework kogDictionaryFramework;
        static ISystemParameters systemParameters;

        static IDeviceManager deviceManager;

        static SimpleLogWriter logger;

        /// <summary>
        /// Starts null, so LoggedUser returns null until some caller assigns a record.
        /// </summary>
        static LoggedUserRecord loggedUser;

        static List<EwidStatParameter> ewidStatParameterList;

        public static string AesKey
        {
            get
            {
                return aesKey;
            }
        }

        public static string AesIV
        {
            get
            {
                return aesIV;
            }
        }

        #region --> Properties

        /// <summary>
        /// Holds the signed-in user's identifiers and credentials. Only Login, Password and
        /// UserName can change after construction; every other value is fixed by the constructor.
        /// </summary>
        public class LoggedUserRecord
        {
            private long userId;

            /// <summary>
            /// Leaves every other field at its default: BsisId and IntUserId are null, OUId is 0,
            /// the strings are null and both flags are false, so IsServiceUser then depends only on
            /// the user id check.
            /// </summary>
            public LoggedUserRecord(long userId)
            {
                this.userId = userId;
            }

            public LoggedUserRecord(long userId, long? bsisId, long? intUserId, long ouId, string userName, string userSessionHash, bool alreadyLogined, string login, string password, bool isServiceUser)
            {
                this.userId = userId;
                this.bsisId = bsisId;
                this.intUserId = intUserId;
                this.ouId = ouId;
                this.userName = userName;
                this.userSessionHash = userSessionHash;
                this.alreadyLogined = alreadyLogined;
                this.login = login;
                this.password = password;
                this.isServiceUser = isServiceUser;
            }

            public long UserId
            {
                get
                {
                    return userId;
                }
            }

            private User user;
            /// <summary>
            /// Loads the User on first access by setting its Id and calling Read. When Read returns
            /// false the cache goes back to null, so this getter returns null and repeats the read
            /// on the next access instead of remembering the failure.
            /// </summary>
            public User User
            {
                get
                {
                    if (user == null)
                    {
                        user = new User();
                        user.Id = userId;
                        if (!user.Read())
                        {
                            user = null;
                        }
                    }
                    return user;
                }
            }

            private long? bsisId;
            public long? BsisId
            {
                get
                {
                    return bsisId;
                }
            }

            private long? intUserId;
            public long? IntUserId
            {
                get
                {
                    return intUserId;
                }
            }

            private long ouId;
            public long OUId
            {
                get
                {
                    return ouId;
                }
            }

            /// <summary>
            /// Not cached: each access calls GetOUById on the shared OUDictionaryFramework, which
            /// must already be assigned on DataFramework, or this getter throws
            /// NullReferenceException.
            /// </summary>
            public OrganizationUnit OU
            {
                get
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(this.ouId);
                }
            }

            private string login;
            public string Login
            {
                get
                {
                    return login;
                }
                set
                {
                    login = value;
                }
            }

            private string password;
            public string Password
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }


            private string userName;
            public string UserName
            {
                get
                {
                    return userName;
                }
                set
                {
                    userName = value;
                }
            }

            private string userSessionHash;
            public string UserSessionHash
            {
                get
                {
                    return userSessionHash;
                }
            }

            private bool alreadyLogined;
            public bool AlreadyLogined
            {
                get
                {
                    return alreadyLogined;
                }
            }

            private bool isServiceUser;
            public bool IsServiceUser
            {
                // True when the flag was passed to the constructor, or when the user id equals
                // 208100001 whatever the flag says. A record built with the one-argument
                // constructor is therefore a service user only in that second case.
                get
                {
                    return this.isServiceUser || this.userId == 208100001;
                }
            }
        }

        public static BSISPersonDisplayTypes BsisPersonDisplay
        {
            get
            {
                return DataFramework.bsisPersonDisplay;
            }
            set
            {
                DataFramework.bsisPersonDisplay = value;
            }
        }


        /// <summary>
        /// GetBusinessTime checks this factory, so leaving it null or setting it back to null makes
        /// that method use the local clock.
        /// </summary>
        public static IDAOFactory DAOFactory
        {
            get
            {
                return daoFactory;
            }
            set
            {
                daoFactory = value;
            }
        }


        public static IBaseServicesFactory ServicesFactory
        {
            get
            {
                return servicesFactory;
            }
            set
            {
                servicesFactory = value;
            }
        }


        public static SimpleLogWriter Logger
        {
            get
            {
                return logger;
            }
            set
            {
                logger = value;
            }
        }

        public static LoggedUserRecord LoggedUser
        {
            get
            {
                return loggedUser;
            }
            set
            {
                loggedUser = value;
            }
        }

        public static IRolesManager RolesManager
        {
            get
            {
                return DataFramework.rolesManager;
            }
            set
            {
                DataFramework.rolesManager = value;
            }
        }

        public static IFactoryProvider FactoryProvider
        {
            get
            {
                return DataFramework.factoryProvider;
            }
            set
            {
                DataFramework.factoryProvider = value;
            }
        }

        public static IGenericDictionaryFramework GenericDictionaryFramework
        {
            get
            {
                return DataFramework.genericDictionaryFramework;
            }
            set
            {
                DataFramework.genericDictionaryFramework = value;
            }
        }

        public static IADMDictionaryFramework AdmDictionaryFramework
        {
            get
            {
                return DataFramework.admDictionaryFramework;
            }
            set
            {
                DataFramework.admDictionaryFramework = value;
            }
        }

        /// <summary>
        /// LoggedUserRecord.OU reads through this property, so it must be set before that getter is
        /// used.
        /// </summary>
        public static IOUDictionaryFramework OUDictionaryFramework
        {
            get
            {
                return DataFramework.ouDictionaryFramework;
            }
            set
            {
                DataFramework.ouDictionaryFramework = value;
            }
        }

        public static IKOGDictionaryFramework KOGDictionaryFramework
        {
            get
            {
                return DataFramework.kogDictionaryFramework;
            }
            set
            {
                DataFramework.kogDictionaryFramework = value;
            }
        }

        public static ISystemParameters SystemParameters
        {
            get
            {
                return DataFramework.systemParameters;
            }
            set
            {
                DataFramework.systemParameters = value;
            }
        }

        public static IDeviceManager DeviceManager
        {
            get
            {
                return DataFramework.deviceManager;
            }
            set
            {
                DataFramework.deviceManager = value;
            }
        }

        public static int DBProd
        {
            get
            {
                return DataFramework.dbProd;
            }
            set
            {
                DataFramework.dbProd = value;
            }
        }

        /// <summary>
        /// Hands out the stored list reference itself, so a caller that adds or removes items
        /// changes the shared list for everyone.
        /// </summary>
        public static List<EwidStatParameter> EwidStatParameterList
        {
            get
            {
                return DataFramework.ewidStatParameterList;
            }
            set
            {
                DataFramework.ewidStatParameterList = value;
            }
        }

        #endregion



        #region --> Shared methods

        /// <summary>
        /// Produces a one-way SHA-1 digest rather than reversible ciphertext. The phrase is encoded
        /// as UTF-8 and hashed to 20 bytes, and each byte is appended as two uppercase hex digits,
        /// giving a 40-character string. A null phrase makes GetBytes throw ArgumentNullException.
        /// </summary>
        public static string SHA1Encrypt(string phrase)
        {
            UTF8Encoding encoder = new UTF8Encoding();
            SHA1CryptoServiceProvider sha1Hasher = new SHA1CryptoServiceProvider();
            byte[] hashedDataBytes = sha1Hasher.ComputeHash(encoder.GetBytes(phrase));
            StringBuilder builder = new StringBuilder(String.Empty);
            for (int i = 0; i < hashedDataBytes.Length; i++)
            {

                // X2 pads to two digits, so byte 0x0A becomes "0A" and 255 becomes "FF". Without
                // the padding, 0x0A would give just "A" and the digest would no longer be a fixed
                // 40 characters.
                builder.Append(hashedDataBytes[i].ToString("X2"));

            }
            return builder.ToString();
        }

        /// <summary>
        /// Once a DAO factory is assigned, the time comes from that factory's GetBusinessTime, so
        /// every caller in the process shares one time source.
        /// </summary>
        public static DateTime GetBusinessTime()
        {
            // With no factory yet, the method falls back to the machine's current time. The new
            // DateTime keeps the same ticks and explicitly marks the kind as Local.
            if (DataFramework.daoFactory == null)
                return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);
            return DataFramework.daoFactory.GetBusinessTime();
        }

        #endregion

    }
}
