/*
 * Describes a map user: ids and names, login credentials, session state, roles, a certificate
 * check per MapModule, and access to the full list of users.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Framework
{
    public interface IMapUser
    {
        long UserId { get; }
        /// <summary>
        /// Nullable, so a user may have no Ou id.
        /// </summary>
        long? OuId { get; }

        string UserName { get; }
        string OuName { get; }

        string Login { get; }
        string Password { get; }

        bool AlreadyLogged { get; }

        string UserSessionHash { get; }

        bool IsAdministrator { get; }
        bool IsServiceUser { get; }

        bool IsAdministratorOrServiceUser { get; }

        bool HasCertificate(MapModule module);

        IEnumerable<IMapUser> GetAllUsers();
    }
}
