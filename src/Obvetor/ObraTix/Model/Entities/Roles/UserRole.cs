using System;
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Roles
{
    public class UserRole : Abstract.StandardPersistentEntity
    {
        private long userID;                                        // przypisany użytkownik
        private long roleID;                                        // przypisana rola
        private string roleName;                                    // nazwa roli
        private string description;                                // opis roli
        /// <summary>
        /// Whether the role should become active right after the user logs in.
        /// </summary>
        private bool defaultActive;                                 // informacja czy rola została wybrana jako domyślna powinna być ona aktywna po taym jak użytkownik się zaloguje
        private bool active;                                        // informacja czy rola została wybrana jako aktywna
        private DateTime? endDateActive;                            // pole określają czas banowania użytkownika

        // lista uprawnień użytkownika
        private List<Permission> permissions;


        public UserRole()
        {
            this.permissions = new List<Permission>();
        }


        /// <summary>
        /// Id użytkownika do którego przypisana jest rola.
        /// </summary>
        public long UserID
        {
            get { return userID; }
            set { base.SetChanged(userID, value); userID = value; }
        }

        /// <summary>
        /// Id roli.
        /// </summary>
        public long RoleID
        {
            get { return roleID; }
            set { base.SetChanged(roleID, value); roleID = value; }
        }

        /// <summary>
        /// Nazwa roli.
        /// </summary>
        public string RoleName
        {
            get { return roleName; }
            set { base.SetChanged(roleName, value); roleName = value; }
        }

        /// <summary>
        /// Opis roli.
        /// </summary>
        public string RoleDescription
        {
            get { return description; }
            set { base.SetChanged(description, value); description = value; }
        }

        /// <summary>
        /// Informacja czy rola powinna stać się aktywna po zalogowaniu użytkownika.
        /// </summary>
        public bool DefaultActive
        {
            get { return defaultActive; }
            set { base.SetChanged(defaultActive, value); defaultActive = value; }
        }

        /// <summary>
        /// Data określają czas banu na rolę.
        /// </summary>
        public DateTime? EndDateActive
        {
            get { return endDateActive; }
            set { base.SetChanged(endDateActive, value); endDateActive = value; }
        }

        /// <summary>
        /// Informacja czy rola jest aktywna.
        /// Rola może być aktywna gdy nie została zbanowana (EndDateActive) i użytkownik był do niej zalogowany.
        /// </summary>
        public bool Active
        {
            get { return active; }
            // Runtime state only: the setter does not call SetChanged, so changing it does not
            // mark the entity as modified.
            set { active = value; }
        }

        /// <summary>
        /// Lista uprawnień roli.
        /// </summary>
        public List<Permission> Permissions
        {
            get { return permissions; }
            // The setter does not call SetChanged and can replace the list with null;
            // InternalClone then leaves the clone with a new empty list.
            set { permissions = value; }
        }

        public Role ApplicationRole
        {
            // Throws if roleID is not the number of a defined Role member. An undefined number
            // that still parses is returned as is.
            get { return (Role)Enum.Parse(typeof(Role), roleID.ToString()); }
        }

        #region IDBEntity Members

        public override string GetDBTableName()
        {
            return @"SWD_AUTH_USERS_APPL_ROLES";
        }

        #endregion

        /// <summary>
        /// Two roles are equal when both UserID and RoleID match, whatever the other fields hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            UserRole item = obj as UserRole;

            if (null == item)
                return false; // trying to compare to an item of a different type

            if (item.UserID == this.userID && item.RoleID == this.roleID)
                return true;

            return false;
        }

        /// <summary>
        /// Uses UserID and RoleID, the same fields Equals compares, so equal roles give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return (userID.GetHashCode() * 397) ^ roleID.GetHashCode();
            }
        }

        protected override object InternalClone(bool readOnly)
        {
            UserRole retVal = new UserRole();
            CloneEntity(retVal, readOnly);
            retVal.userID = userID;
            retVal.roleID = roleID;
            retVal.roleName = roleName;
            retVal.endDateActive = endDateActive;
            retVal.description = description;
            retVal.defaultActive = defaultActive;
            retVal.active = active;
            if (permissions != null)
            {
                retVal.permissions = new System.Collections.Generic.List<Permission>();
                // Shallow copy: the clone gets its own list but shares the same Permission
                // objects.
                foreach (Permission perm in permissions)
                    retVal.permissions.Add(perm);
            }
            return retVal;
        }
    }
}
