/*
 * Builds the Oracle-backed business services. Each getter creates a new Oracle implementation of
 * the requested service, passes it to the inherited SetUpBusinessService, and returns it as its
 * interface type. System services go through the base setup and then get ':' as their SQL
 * parameter prefix.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Factory;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.ServicesOracle.Implementation;
using Obvetor.ObraTix.ServicesOracle.Implementation.Users;
using Obvetor.ObraTix.Services.Facade.Roles;
using Obvetor.ObraTix.ServicesOracle.Implementation.Roles;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.ServicesOracle.Implementation.Dictionaries;
using Obvetor.ObraTix.ServicesOracle.Implementation.Reserves;
using Obvetor.ObraTix.Services.Facade.Reserves;


namespace Obvetor.ObraTix.ServicesOracle.Factory
{
    /// <summary>
    /// Everything not overridden here, including SetUpBusinessService, comes from
    /// ServiceFactoryImpl.
    /// </summary>
    public class ServiceFactoryOracleImpl : ServiceFactoryImpl
    {

        /// <summary>
        /// Both dependencies go straight to the base class, and this class keeps no fields of its
        /// own.
        /// </summary>
        public ServiceFactoryOracleImpl(IGenericDBAccess dbaAccess, IDAOFactory daoFactory) : base(dbaAccess, daoFactory) { }

        /// <summary>
        /// Every call builds and sets up a new instance, so no two callers share a service object.
        /// </summary>
        public override IUsersService GetUsersService()
        {
            UsersServiceOracleImpl businessService = new UsersServiceOracleImpl();

            SetUpBusinessService(businessService);

            return businessService;
        }

        public override IUserRolesService GetUserRoleService()
        {
            UserRolesServiceOracleImpl businessService = new UserRolesServiceOracleImpl();

            SetUpBusinessService(businessService);

            return businessService;
        }

        public override IADMDictionaryService GetADMDictionaryService()
        {
            ADMDictionaryServiceOracleImpl businessService = new ADMDictionaryServiceOracleImpl();

            SetUpBusinessService(businessService);

            return businessService;
        }

        public override IOUDictionaryService GetOUDictionaryService()
        {
            OUDictionaryServiceOracleImpl businessService = new OUDictionaryServiceOracleImpl();

            SetUpBusinessService(businessService);

            return businessService;
        }

        public override IReservesService GetReservesService()
        {
            ReservesServiceOracleImpl businessService = new ReservesServiceOracleImpl();

            SetUpBusinessService(businessService);

            return businessService;
        }

        /// <summary>
        /// Uses the same create, set up and return pattern as the other getters.
        /// </summary>
        public override IMapsService GetMapsService()
        {
            MapsServiceOracleImpl businessService = new MapsServiceOracleImpl();

            SetUpBusinessService(businessService);

            return businessService;
        }

        /// <summary>
        /// The base setup runs first, so the prefix assigned below overrides any prefix the base
        /// method sets.
        /// </summary>
        protected override void SetUpSystemService<IServicesFactoryType>(AbstractSystemService<IServicesFactoryType> service)
        {
            base.SetUpSystemService<IServicesFactoryType>(service);

            // Oracle names bind variables with a colon, as in ":userId", so SQL built with this
            // prefix matches Oracle's parameter syntax.
            service.SqlParamPrefix = ':';
        }
    }
}
