/*
 * Represents the signed-in map user for this edition. It builds the list of all users from the
 * users service. It decides module access by mapping a map module to a licenced module and
 * checking the user's certificate data. It decides administrator status by role membership.
 */
using System.Collections.Generic;
using Obvetor.Shared.Licencing.Certificates;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Services.Facade;

namespace Obvetor.MapaSTv3.Core.Framework
{
    public class GalneniaMapUser : MapUser
    {
        public GalneniaMapUser(long userId, long? ouId, string userName, string ouName, string login, string password, bool isServiceUser, bool alreadyLogged, string userSessionHash) 
            : base(userId, ouId, userName, ouName, login, password, isServiceUser, alreadyLogged, userSessionHash)
        {
        }

        #region Overrides

        public override IEnumerable<IMapUser> GetAllUsers()
        {
            var resultList = new List<IMapUser>();

            foreach (var user in ServicesFactory.GetUsersService().GetAllUsers())
            {
                // Missing BSIS user or OU data gives an empty name rather than null. Listed users
                // are never marked as service or already-logged users and carry no session hash.
                IMapUser mapUser = new GalneniaMapUser(user.Id, user.OUId, user.BSISUser != null ? user.BSISUser.Name : string.Empty, user.OU != null ? user.OU.Name : string.Empty,
                    user.Login, user.Password, false, false, null);
                resultList.Add(mapUser);
            }

            return resultList;
        }

        /// <summary>
        /// The modules of this edition's licences (Geodetic, InfoBuzzic, Incident, ... as GpsClient,
        /// GALNENIAAndroidMapsModule and the GALNENIA_* modules) stand in no MapModule, LicencedApp or
        /// LicencedModule: their cases went, so no map module has a licence here. Every check uses the business time.
        /// </summary>
        protected override bool HasCertificateCore(MapModule module)
        {
            // A null mapping means the module has no licenced counterpart. It is then reported as
            // uncertified without certificate data being consulted.
            var licencedModule = GetLicencedModuleByMapModule(module);
            if (!licencedModule.HasValue)
                return false;

            return CertUserData.ContainsModCert(licencedModule.Value, string.Empty, GetBusinessTime());
        }

        /// <summary>
        /// Administrator status rests only on membership in this one fixed role value. No licence
        /// or module check is applied.
        /// </summary>
        protected override bool GetIsAdministratorCore() => RolesManager.IsUserInRole((Role)252100001L);

        #endregion

        #region Helpers

        /// <summary>
        /// Returns null when a map module has no licenced counterpart, which HasCertificateCore
        /// reads as no certificate.
        /// </summary>
        private LicencedModule? GetLicencedModuleByMapModule(MapModule module)
        {
            switch (module)
            {
                default:
                    return null;
            }
        }

        #endregion
    }
}
