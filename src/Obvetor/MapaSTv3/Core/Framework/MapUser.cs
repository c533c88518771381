/*
 * Base class for a map user that stores the identity and session data given at construction. It
 * leaves three lookups to subclasses: listing all users, checking a module certificate and
 * checking administrator rights. Both checks are cached after their first call, so the
 * administrator check runs at most once per user and the certificate check at most once per
 * module. Service users skip the certificate lookup entirely.
 */
using System;
using System.Collections.Generic;
using Obvetor.Geo.Common.Framework;

namespace Obvetor.MapaSTv3.Core.Framework
{
    /// <summary>
    /// Abstrakcyjna implementacja użytkownika mapy.
    /// </summary>
    public abstract class MapUser : IMapUser
    {
        #region Fields

        private long userId;
        private long? ouId;
        private string userName;
        private string ouName;
        private string login;
        private string password;
        /// <summary>
        /// Null means the rights have not been looked up yet; IsAdministrator fills it on the first
        /// read.
        /// </summary>
        private bool? isAdministrator;
        private bool isServiceUser;
        private bool alreadyLogged;
        private string userSessionHash;
        /// <summary>
        /// Per-module cache of HasCertificateCore results, filled on demand.
        /// </summary>
        private Dictionary<MapModule, bool> certificates = new Dictionary<MapModule, bool>();

        #endregion

        #region Constructors

        public MapUser(long userId, long? ouId, string userName, string ouName, string login,
            string password, bool isServiceUser, bool alreadyLogged, string userSessionHash)
        {
            this.userId = userId;
            this.ouId = ouId;
            this.userName = userName;
            this.ouName = ouName;
            this.login = login;
            this.password = password;
            this.isServiceUser = isServiceUser;
            this.alreadyLogged = alreadyLogged;
            this.userSessionHash = userSessionHash;
        }

        #endregion

        #region Methods

        public abstract IEnumerable<IMapUser> GetAllUsers();
        protected abstract bool HasCertificateCore(MapModule module);
        protected abstract bool GetIsAdministratorCore();

        #endregion

        #region IMapUser Members

        public long UserId { get { return userId; } }
        public long? OuId { get { return ouId; } }
        public string UserName { get { return userName; } }
        public string OuName { get { return ouName; } }
        public string Login { get { return login; } }
        public string Password { get { return password; } }
        public bool AlreadyLogged { get { return alreadyLogged; } }
        public string UserSessionHash { get { return userSessionHash; } }

        public bool IsAdministrator
        {
            get
            {
                // The core check runs only on the first read, so later changes in the underlying
                // rights are not seen by this instance.
                if (!isAdministrator.HasValue)
                    isAdministrator = GetIsAdministratorCore();

                return isAdministrator.Value;
            }
        }

        public bool IsServiceUser
        {
            // One fixed user id counts as a service user even when the constructor flag is false.
            get { return isServiceUser || userId == 208100001L; }
        }

        public bool IsAdministratorOrServiceUser
        {
            get { return IsAdministrator || IsServiceUser; }
        }

        public override string ToString()
        {
            // The booleans print as 0 or 1 through Convert.ToInt32, for example IS_ADMIN=1.
            // Reading IsAdministrator here can trigger the first administrator lookup. The
            // password is not included.
            return string.Format("USER_ID={0}, USER_NAME={1}, OU_ID={2}, OU_NAME={3}, USER_LOGIN={4}, IS_ADMIN={5}, IS_SRV={6}",
                UserId,
                userName,
                OuId,
                OuName,
                Login,
                Convert.ToInt32(IsAdministrator),
                Convert.ToInt32(IsServiceUser));

        }

        public bool HasCertificate(MapModule module)
        {
            // Service users pass every module check without calling HasCertificateCore or filling
            // the cache.
            if (IsServiceUser)
                return true;

            // The first query for a module stores its result, so a false answer stays false for
            // the life of this instance.
            if (!certificates.ContainsKey(module))
                certificates.Add(module, HasCertificateCore(module));

            return certificates[module];
        }

        #endregion
   }
}
