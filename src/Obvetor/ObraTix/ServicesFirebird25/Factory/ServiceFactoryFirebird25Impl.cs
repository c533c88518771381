/*
 * Builds the Firebird 2.5 service objects by overriding seven getters of the inherited Firebird
 * factory, so callers using the base factory type receive these implementations instead. Each
 * override constructs a fresh service on every call, passes it through the inherited
 * SetUpBusinessService, and returns it. Getters not overridden here keep the base behaviour.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Devices;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.Services.Facade.Licensing;
using Obvetor.ObraTix.Services.Facade.Roles;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.ServicesFirebird.Factory;
using Obvetor.ObraTix.ServicesFirebird25.Implementation.Dictionaries;
using Obvetor.ObraTix.ServicesFirebird25.Implementation.Licensing;
using Obvetor.ObraTix.ServicesFirebird25.Implementation.Roles;
using Obvetor.ObraTix.ServicesFirebird25.Implementation.Users;

namespace Obvetor.ObraTix.ServicesFirebird25.Factory
{
    public class ServiceFactoryFirebird25Impl : ServiceFactoryFirebirdImpl
    {
        /// <summary>
        /// Both arguments go straight to the base constructor, and this class keeps no state of its
        /// own.
        /// </summary>
        public ServiceFactoryFirebird25Impl(IGenericDBAccess dbaAccess, IDAOFactory daoFactory) : base(dbaAccess, daoFactory)
        {
        }

        public override IDevicesService GetDevicesService()
        {
            // A new instance per call means two callers never share one devices service object.
            var service = new Implementation.Devices.DevicesServiceFirebird25Impl();

            // Done before returning, so callers never receive a service that skipped this setup
            // step; every getter below keeps the same order.
            SetUpBusinessService(service);

            return service;
        }

        public override IADMDictionaryService GetADMDictionaryService()
        {
            var service = new ADMDictionaryServiceFirebird25Impl();

            SetUpBusinessService(service);

            return service;
        }

        public override IOUDictionaryService GetOUDictionaryService()
        {
            var service = new OUDictionaryServiceFirebird25Impl();

            SetUpBusinessService(service);

            return service;
        }

        public override IUsersService GetUsersService()
        {
            var service = new UsersServiceFirebird25Impl();

            SetUpBusinessService(service);

            return service;
        }

        public override IUserRolesService GetUserRoleService()
        {
            var service = new UserRolesServiceFirebird25Impl();

            SetUpBusinessService(service);

            return service;
        }


        public override IMapsService GetMapsService()
        {
            var service = new Implementation.MapsServiceFirebird25Impl();

            SetUpBusinessService(service);

            return service;
        }
        
        /// <summary>
        /// Unlike the other getters, the interface returned here is for licensing, though creation
        /// follows the identical pattern.
        /// </summary>
        public override ILicensingService GetLicensingService()
        {
            var service = new LicensingServiceFirebird25Impl();

            SetUpBusinessService(service);

            return service;
        }
    }
}
