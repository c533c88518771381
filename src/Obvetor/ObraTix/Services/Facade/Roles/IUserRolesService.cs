using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Roles;

namespace Obvetor.ObraTix.Services.Facade.Roles
{
    /// <summary>
    /// Contract for user roles, their activation and map permissions.
    /// </summary>
    public interface IUserRolesService
        : IGenericBusinessService<ISharedServicesFactory>
    {
        List<UserRole> GetRolesForUser(long userID);

        /// <summary>
        /// Активира списъка с права.
        /// </summary>
        /// <param name="role">Списъкът с права, които ще бъдат активирани.</param>
        void EnableUserRole(List<UserRole> role);

        /// <summary>
        /// Извлича списъкът с всички налични роли в системата.
        /// </summary>
        /// <returns>Извлечените права.</returns>
        IList<ApplicationRoleInfo> GetAllApplicationRoles();

        /// <summary>
        /// Receives both the current roles and the new roles, so the change can be computed between
        /// the two sets.
        /// </summary>
        void ChangeUserRolesSet(long userId, List<UserRole> userRoles, List<UserRole> newRoles);
        /// <summary>
        /// Map admin permission is checked separately from plain map permission; callers should not
        /// assume one implies the other.
        /// </summary>
        bool HasUserMapsAdminPermission(long userId);
        bool HasUserMapsPermission(long userId);
    }
}
