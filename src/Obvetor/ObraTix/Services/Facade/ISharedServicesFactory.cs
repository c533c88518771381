/*
 * Declares the getters through which business services reach one another: the implementing factory
 * sets itself as each built service's ServicesFactory. The base implementation builds some
 * services and throws NotImplementedException for others.
 */
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.Services.Facade.Devices;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.Services.Facade.Roles;
using Obvetor.ObraTix.Services.Facade.EwidStat;
using Obvetor.ObraTix.Services.Facade.Reserves;
using Obvetor.ObraTix.Services.Facade.Licensing;
using Obvetor.ObraTix.Services.Facade.Msg;
using Obvetor.ObraTix.Services.Facade.SMS;
using Obvetor.ObraTix.Services.Facade.Incidents;

namespace Obvetor.ObraTix.Services.Facade
{

    /// <summary>
    /// Single entry point for all shared services. Implementations may return a new instance per
    /// call.
    /// </summary>
    public interface ISharedServicesFactory : IBaseServicesFactory
    {

        #region Security

        /// <summary>
        /// The base factory throws NotImplementedException for both security getters, so a derived
        /// factory must provide them.
        /// </summary>
        IUsersService     GetUsersService();
        IUserRolesService GetUserRoleService();

        #endregion

        #region Słowniki

        /// <summary>
        /// Only the generic and KOG dictionary services are built by the base factory; the ADM and
        /// OU getters throw.
        /// </summary>
        IGenericDictionaryService GetGenericDictionaryService();
        IADMDictionaryService     GetADMDictionaryService();
        IOUDictionaryService      GetOUDictionaryService();
        IKOGDictionaryService     GetKOGDictionaryService();

        #endregion

        #region Ewidencja statystyczna

        IEwidStatService GetEwidStatService();

        #endregion

        #region Rezerwacje

        /// <summary>
        /// Also throws in the base factory, as does the licensing getter.
        /// </summary>
        IReservesService GetReservesService();

        #endregion

        #region Konfiguracja urządzeń

        IDevicesService GetDevicesService();

        #endregion

        #region Licencja

        ILicensingService GetLicensingService();

        #endregion

        #region Komunikator

        /// <summary>
        /// The base factory builds all three, wiring a new instance on each call.
        /// </summary>
        IMessageService GetMessageService();
        ISmsService GetSmsService();
        IIncidentRegistryService GetIncidentRegistryService();

        #endregion

    }

}
