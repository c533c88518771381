/*
 * Maps an account row and resolves its related objects on demand. The unit comes from the OU
 * dictionary on every read. The BSIS person and the integration account are read by id and kept
 * until the id changes. Service codes come from the user DAO once, while password history is
 * fetched again on each access. Cloning copies only the stored columns, so a clone loads its
 * related objects anew.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Users
{
    /// <summary>
    /// Account of the system (SWD_AUTH_USERS): login, password hash, unit, and the person (BSIS) or
    /// integration account behind it. Related objects are loaded on first access.
    /// </summary>
    public class User : Abstract.StandardPersistentEntity
    {
        private long? bsisUserId;
        private long? integrationUserId;
        private string login;
        private string password;
        private bool canLogin;
        private int? displayOrder;
        private long? ouId;
        private UserAuthType authType;

        /// <summary>
        /// Cached related objects. InternalClone leaves them unset, so a clone reads them again on
        /// first access.
        /// </summary>
        private BSISPerson bsisUser;
        private IntegrationUser integrationUser;
        private List<UserServiceCode> serviceCodeList;

        public long? BSISUserId
        {
            get { return bsisUserId; }
            set { SetChanged(bsisUserId, value); bsisUserId = value; }
        }

        public long? IntegrationUserId
        {
            get { return integrationUserId; }
            set { SetChanged(integrationUserId, value); integrationUserId = value; }
        }

        public string Login
        {
            get { return login; }
            set { SetChanged(login, value); login = value; }
        }

        /// <summary>
        /// SHA1 hash of the password (see DataFramework.SHA1Encrypt).
        /// </summary>
        public string Password
        {
            get { return password; }
            set { SetChanged(password, value); password = value; }
        }

        public bool CanLogin
        {
            get { return canLogin; }
            set { SetChanged(canLogin, value); canLogin = value; }
        }

        public int? DisplayOrder
        {
            get { return displayOrder; }
            set { SetChanged(displayOrder, value); displayOrder = value; }
        }

        public long? OUId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        public UserAuthType AuthType
        {
            get { return authType; }
            set { SetChanged(authType, value); authType = value; }
        }

        public OrganizationUnit OU
        {
            // This property caches nothing: each read asks the OU dictionary again, and it returns
            // null when no unit id is set.
            get { return ouId.HasValue ? DataFramework.OUDictionaryFramework.GetOUById(ouId.Value) : null; }
        }

        /// <summary>
        /// The person behind the account, read again when BSISUserId changes; null without one.
        /// </summary>
        public BSISPerson BSISUser
        {
            get
            {
                if (!bsisUserId.HasValue)
                    return null;
                // The person is re-read when nothing is cached or the cached person has another
                // id. For example, if person 5 was loaded and BSISUserId then becomes 7, person 7
                // is read. A failed Read leaves null, so the next access tries again.
                if (bsisUser == null || !bsisUser.Id.Equals(bsisUserId.Value))
                {
                    bsisUser = new BSISPerson();
                    bsisUser.Id = bsisUserId.Value;
                    if (!bsisUser.Read())
                        bsisUser = null;
                }
                return bsisUser;
            }
            // The setter leaves BSISUserId unchanged. A person whose id differs from it is
            // replaced on the next get.
            set { bsisUser = value; }
        }

        /// <summary>
        /// True only when a person is already cached; unlike the BSISUser getter, this never
        /// triggers a read.
        /// </summary>
        public bool IsBsisUserSet()
        {
            return bsisUser != null;
        }

        public IntegrationUser IntegrationUser
        {
            get
            {
                // Without an id, this returns whatever the setter stored, whereas BSISUser returns
                // null in that case.
                if (!integrationUserId.HasValue)
                    return integrationUser;
                // Same re-read rule as BSISUser: the account is read when nothing is cached or the
                // cached account has a different id, and a failed Read leaves null.
                if (integrationUser == null || !integrationUser.Id.Equals(integrationUserId.Value))
                {
                    integrationUser = new IntegrationUser();
                    integrationUser.Id = integrationUserId.Value;
                    if (!integrationUser.Read())
                        integrationUser = null;
                }
                return integrationUser;
            }
            set { integrationUser = value; }
        }

        public bool IsIntegrationUserSet()
        {
            // Checks only the cache, so it never reads the account.
            return integrationUser != null;
        }

        public List<UserServiceCode> ServiceCodeList
        {
            get
            {
                // The list is loaded from the DAO once and then returned until the setter replaces
                // it. If the DAO returns null, it is asked again on the next access.
                if (serviceCodeList == null)
                    serviceCodeList = ((IUserDAO)DAO).GetServiceCodeList(this);
                return serviceCodeList;
            }
            set { serviceCodeList = value; }
        }

        public bool IsServiceCodeListSet()
        {
            return serviceCodeList != null;
        }

        /// <summary>
        /// The latest password history row of this user, or null when there is none.
        /// </summary>
        public UserPasswordHistory PasswordHistory
        {
            // This result is not cached; each access queries the DAO again.
            get { return ((IUserDAO)DAO).GetLastPasswordHistory(this); }
        }

        public override string GetDBTableName()
        {
            return "SWD_AUTH_USERS";
        }

        protected override object InternalClone(bool readOnly)
        {
            User ent = new User();
            // Only the mapped columns are copied after the base state. The person, the integration
            // account and the service code list stay unset on the clone.
            CloneEntity(ent, readOnly);
            ent.bsisUserId = bsisUserId;
            ent.integrationUserId = integrationUserId;
            ent.login = login;
            ent.password = password;
            ent.canLogin = canLogin;
            ent.displayOrder = displayOrder;
            ent.ouId = ouId;
            ent.authType = authType;
            return ent;
        }

        public override string ToString()
        {
            // Reading BSISUser here may read the person from storage. If there is no person, or it
            // could not be read, the login is returned instead.
            return BSISUser != null ? BSISUser.Name : login;
        }
    }
}
