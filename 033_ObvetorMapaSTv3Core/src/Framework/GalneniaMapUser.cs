using System.Collections.Generic;
using Obvetor.Shared.Licencing.Certificates;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Framework.Roles;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Services.Facade;

namespace Obvetor.MapaSTv3.Core.Framework
{
    /// <summary>
    /// Map user for this edition. It checks licence certificates per map module and admin rights
    /// through the role manager.
    /// </summary>
    public class GalneniaMapUser : MapUser
    {
        public GalneniaMapUser(long userId, long? ouId, string userName, string ouName, string login, string password, bool isServiceUser, bool alreadyLogged, string userSessionHash) 
            : base(userId, ouId, userName, ouName, login, password, isServiceUser, alreadyLogged, userSessionHash)
        {
        }

        #region Overrides

        /// <summary>
        /// Builds map users from every system user. They are marked as not service users and not
        /// logged in, with no session hash.
        /// </summary>
        public override IEnumerable<IMapUser> GetAllUsers()
        {
            var resultList = new List<IMapUser>();

            foreach (var user in ((ISharedServicesFactory)ServicesFactory).GetUsersService().GetAllUsers())
            {
                // A missing BSIS user or OU gives an empty name rather than null.
                IMapUser mapUser = new GalneniaMapUser(user.Id, user.OUId, user.BSISUser != null ? user.BSISUser.Name : string.Empty, user.OU != null ? user.OU.Name : string.Empty,
                    user.Login, user.Password, false, false, null);
                resultList.Add(mapUser);
            }

            return resultList;
        }

        /// <summary>
        /// Two modules are licensed as separate applications. The others map to a module licence,
        /// and an unmapped module has no licence. Every check uses the business time.
        /// </summary>
        protected override bool HasCertificateCore(MapModule module)
        {
            if (module == MapModule.Geodetic)
                return CertUserData.ContainsAppCert(LicencedApp.GpsClient, string.Empty, GetBusinessTime());
            if (module == MapModule.InfoBuzzic)
                return CertUserData.ContainsAppCert(LicencedApp.GALNENIAAndroidMapsModule, string.Empty, GetBusinessTime());

            var licencedModule = GetLicencedModuleByMapModule(module);
            if (!licencedModule.HasValue)
                return false;

            return CertUserData.ContainsModCert(licencedModule.Value, string.Empty, GetBusinessTime());
        }

        /// <summary>
        /// Administrator means membership in the one fixed role id.
        /// </summary>
        protected override bool GetIsAdministratorCore() => RolesManager.IsUserInRole((Role)252100001L);

        #endregion

        #region Helpers

        /// <summary>
        /// Returns null for modules that have no module licence in this edition.
        /// </summary>
        private LicencedModule? GetLicencedModuleByMapModule(MapModule module)
        {
            switch (module)
            {
                case MapModule.Incident:
                    return LicencedModule.GALNENIA_IncidentsBO;
                case MapModule.OnAlarmMonitoring:
                    return LicencedModule.GALNENIA_OnAlarmMonitoringBO;
                case MapModule.HealthProtection:
                    return LicencedModule.GALNENIA_HealthProtectionBO;
                case MapModule.BuzzicAdmin:
                    return LicencedModule.GALNENIA_BuzzicAdminBO;
                case MapModule.Administration:
                    return LicencedModule.GALNENIA_AdministrationBO;
                case MapModule.PatrolService:
                    return LicencedModule.GALNENIA_PatrolServiceBO;
                case MapModule.SecurityService:
                    return LicencedModule.GALNENIA_SecurityServicesScheduleBO;
                case MapModule.SecurityProcesses:
                    return LicencedModule.GALNENIA_SecurityProcessesBO;
                case MapModule.InfraredReading:
                    return LicencedModule.GALNENIA_InfraredReadingBO;
                case MapModule.OilDerivativesSupply:
                    // On Oracle, both this module and technical control need the same
                    // supply-system licence. Other providers use separate licences.
                    return Obvetor.ObraTix.Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Oracle ? LicencedModule.GALNENIA_OilDerivativesSupplySystemBO : LicencedModule.GALNENIA_OilDerivativesSupplyBO;
                case MapModule.TechnicalControl:
                    return Obvetor.ObraTix.Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Oracle ? LicencedModule.GALNENIA_OilDerivativesSupplySystemBO : LicencedModule.GALNENIA_TechnicalControlBO;
                default:
                    return null;
            }
        }

        #endregion
    }
}
