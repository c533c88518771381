using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Roles;

namespace Obvetor.ObraTix.DataModelFacades
{
    /// <summary>
    /// Sposób prezentacji i zarządzania rolami.
    /// </summary>
    public interface IRolesManager
    {
        /// <summary>
        /// Id użytkownika.
        /// </summary>
        long UserID { get; }

        /// <summary>
        /// Informuje, czy user jest userem SWD (względnie Komunikatora).
        /// </summary>
        bool IsSWD3User { get; }

        /// <summary>
        /// Lista wszystkich ról przypisanych do usera.
        /// </summary>
        List<UserRole> UserRoles { get; }

        /// <summary>
        /// Czy użytkownik jest przypisany do roli 'CommunicatorReader'
        /// </summary>
        bool CommunicatorReader { get; }

        /// <summary>
        /// Zwraca listę ról dostępnych w aplikacji
        /// </summary>
        IList<ApplicationRoleInfo> ApplicationRoles { get; }

        /// <summary>
        /// Sprawdza, czy user jest w stanie wykonać daną operację.
        /// </summary>
        /// <param name="permission">Operacja.</param>
        /// <returns>Czy użytkownik posiada uprawnienie</returns>
        PermissionCheckResult CheckPermission(Permission permission);

        /// <summary>
        /// Dokonuje zmiany listy ról przypisanych do usera i od razu je stosuje.
        /// </summary>
        /// <param name="userRoles">Lista ról przypisanych do usera</param>
        void ChangeRoleSet(List<UserRole> userRoles);

        /// <summary>
        /// Ustawia przypisane role jako role aktywne
        /// </summary>
        /// <param name="activeAppRoles">Role przypisane do uprawnień</param>
        void ChangeActiveRoles(List<Role> activeAppRoles);

        /// <summary>
        /// Tworzy nową rolę dla danego użytkownika.
        /// </summary>
        /// <param name="appRole">Rola z zasobów, którą tworzymy.</param>
        /// <param name="defaultActive">Wartość, czy rola ma być domyślnie aktywowana.</param>
        /// <returns>n-krotka z roli użytkownika</returns>
        UserRole CreateRoleForUser(Role appRole, bool defaultActive);

        /// <summary>
        /// Tworzy nową rolę dla danego użytkownika.
        /// </summary>
        /// <param name="appRoleId">Id roli z zasobów, którą tworzymy.</param>
        /// <param name="defaultActive">Wartość, czy rola ma być domyślnie aktywowana.</param>
        /// <returns>n-krotka z roli użytkownika</returns>
        UserRole CreateRoleForUser(long appRoleId, bool defaultActive);

        /// <summary>
        /// Sprawdza czy użytkownik do znajduje się w podanej roli aplikacji
        /// </summary>
        /// <param name="appRole">rola z zasobów</param>
        /// <returns>czy app jest w roli</returns>
        bool IsUserInRole(Role appRole);

        /// <summary>
        /// Zwraca rolę użytkownika
        /// </summary>
        /// <param name="appRole">rola z zasobów</param>
        /// <returns>Encja z przypisaniem usera do roli</returns>
        UserRole GetUserRole(Role appRole);


        /// <summary>
        /// Zwraca rolę użytkownika
        /// </summary>
        /// <param name="appRoleId">rola z zasobów</param>
        /// <returns>Encja z przypisaniem usera do roli</returns>
        UserRole GetUserRole(long appRoleId);
    }
}
