/*
 * Builds the Firebird-specific services by extending the shared ServiceFactoryImpl. Each Get
 * method creates a new service object with its parameterless constructor, passes it to the
 * inherited SetUpBusinessService, and returns it as its service interface. The constructor only
 * forwards the database access and DAO factory to the base class, so whatever setup the services
 * need comes through that inherited step. Because every call constructs a new object, two calls to
 * the same Get method never return the same instance.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.Services.Facade.Licensing;
using Obvetor.ObraTix.Services.Facade.Roles;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.Services.Factory;
using Obvetor.ObraTix.ServicesFirebird.Implementation;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Dictionaries;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Licensing;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Roles;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Users;

namespace Obvetor.ObraTix.ServicesFirebird.Factory
{
    public class ServiceFactoryFirebirdImpl : ServiceFactoryImpl
    {
        #region Constructors

        /// <summary>
        /// Both dependencies are handed unchanged to ServiceFactoryImpl; this subclass declares no
        /// fields of its own.
        /// </summary>
        public ServiceFactoryFirebirdImpl(IGenericDBAccess dbaAccess, IDAOFactory daoFactory)
            : base(dbaAccess, daoFactory)
        {
        }

        #endregion

        #region IServiceFactory members

        public override IADMDictionaryService GetADMDictionaryService()
        {
            ADMDictionaryServiceFirebirdImpl admDictService = new ADMDictionaryServiceFirebirdImpl();
            // Setup runs before the object is returned, because the constructor receives no
            // dependencies. Any new Get method that follows this pattern should keep the same
            // order: construct, then SetUpBusinessService, then return.
            SetUpBusinessService(admDictService);
            return admDictService;
        }

        public override IOUDictionaryService GetOUDictionaryService()
        {
            OUDictionaryServiceFirebirdImpl ouDictService = new OUDictionaryServiceFirebirdImpl();
            SetUpBusinessService(ouDictService);
            return ouDictService;
        }

        public override IUsersService GetUsersService()
        {
            UsersServiceFirebirdImpl usersService = new UsersServiceFirebirdImpl();
            SetUpBusinessService(usersService);
            return usersService;
        }

        public override IUserRolesService GetUserRoleService()
        {
            UserRolesServiceFirebirdImpl userRoleService = new UserRolesServiceFirebirdImpl();
            SetUpBusinessService(userRoleService);
            return userRoleService;
        }

        public override IMapsService GetMapsService()
        {
            // Callers of GetMapsService receive MapsServiceFirebirdImpl through the IMapsService
            // interface, so switching implementations only requires changing this method.
            MapsServiceFirebirdImpl mapsService = new MapsServiceFirebirdImpl();
            SetUpBusinessService(mapsService);
            return mapsService;
        }

        public override ILicensingService GetLicensingService()
        {
            LicensingServiceFirebirdImpl licensingService = new LicensingServiceFirebirdImpl();
            SetUpBusinessService(licensingService);
            return licensingService;
        }

        #endregion
    }
}
