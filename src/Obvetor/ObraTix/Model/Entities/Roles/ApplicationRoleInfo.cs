/*
 * Holds a role's id, name and description, all set once through a constructor and exposed only
 * through read-only getters.
 */
namespace Obvetor.ObraTix.Model.Entities.Roles
{
    public class ApplicationRoleInfo
    {
        private long roleId;
        private string name;
        private string description;

        /// <summary>
        /// Casts the Role value to long and passes it to the other constructor, so both overloads
        /// store the same three fields.
        /// </summary>
        public ApplicationRoleInfo(Role role, string name, string description)
            : this((long)role, name, description)
        { }

        public ApplicationRoleInfo(long roleId, string name, string description)
        {
            this.roleId = roleId;
            this.name = name;
            this.description = description;
        }

        public long RoleId { get { return roleId; } }
        public string RoleName { get { return name; } }
        public string RoleDescription { get { return description; } }
    }
}
