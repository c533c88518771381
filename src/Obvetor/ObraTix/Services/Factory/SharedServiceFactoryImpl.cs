/*
 * Builds services on demand from one DB access object and one DAO factory given to the
 * constructor. Each implemented Get method creates a new service instance and wires it through
 * SetUpBusinessService. That gives the service the DB access, the DAO factory, and this factory as
 * its ServicesFactory. The remaining virtual Get methods throw NotImplementedException and work
 * only in a subclass that overrides them. Services receive the DB access reference when they are
 * created, so replacing it through DBAccess affects only services created afterwards.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.Services.Facade.Devices;
using Obvetor.ObraTix.Services.Implementation.Devices;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.Services.Facade.Roles;
using Obvetor.ObraTix.Services.Facade.EwidStat;
using Obvetor.ObraTix.Services.Implementation.Dictionaries;
using Obvetor.ObraTix.Services.Implementation.EwidStat;
using Obvetor.ObraTix.Services.Facade.Reserves;
using Obvetor.ObraTix.Services.Facade.Licensing;
using System;
using Obvetor.ObraTix.Services.Facade.Msg;
using Obvetor.ObraTix.Services.Facade.SMS;
using Obvetor.ObraTix.Services.Facade.Incidents;
using Obvetor.ObraTix.Services.Implementation.Msg;
using Obvetor.ObraTix.Services.Implementation.SMS;
using Obvetor.ObraTix.Services.Implementation.Incidents;

namespace Obvetor.ObraTix.Services.Factory
{

    public class SharedServiceFactoryImpl : ISharedServicesFactory
    {

        private IDAOFactory daoFactory;
        private IGenericDBAccess dbaAccess;

        public SharedServiceFactoryImpl(IGenericDBAccess dbaAccess, IDAOFactory daoFactory)
        {
            this.dbaAccess  = dbaAccess;
            this.daoFactory = daoFactory;
        }

        /// <summary>
        /// Write-only. The reference already handed to existing services is not replaced.
        /// </summary>
        public IGenericDBAccess DBAccess
        {
            set
            {
                this.dbaAccess = value;
            }
        }
        
        /// <summary>
        /// Virtual stubs like this one throw until a subclass supplies the service.
        /// </summary>
        public virtual IUsersService GetUsersService()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual IUserRolesService GetUserRoleService()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual IADMDictionaryService GetADMDictionaryService()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual IOUDictionaryService GetOUDictionaryService()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        /// <summary>
        /// Returns a fresh instance on every call; nothing is cached.
        /// </summary>
        public IGenericDictionaryService GetGenericDictionaryService()
        {
            var service = new GenericDictionaryServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }

        public IKOGDictionaryService GetKOGDictionaryService()
        {
            var service = new KOGDictionaryServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }
        
        public IMessageService GetMessageService()
        {
            var service = new MessageServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }

        public ISmsService GetSmsService()
        {
            var service = new SmsServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }

        public IIncidentRegistryService GetIncidentRegistryService()
        {
            var service = new IncidentRegistryServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }

        public IEwidStatService GetEwidStatService()
        {
            var service = new EwidStatServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }

        public virtual IReservesService GetReservesService()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        /// <summary>
        /// Unlike the other implemented getters, this one is virtual, so a subclass can replace the
        /// devices service while the default stays available.
        /// </summary>
        public virtual IDevicesService GetDevicesService()
        {
            var service = new DevicesServiceImpl();
            SetUpBusinessService<ISharedServicesFactory>(service);
            return service;
        }

        public virtual ILicensingService GetLicensingService()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        /// <summary>
        /// Same fallback as AbstractBusinessService.GetBusinessTime: the local clock when no DB
        /// access is set.
        /// </summary>
        public DateTime GetBusinessTime()
        {
            if (dbaAccess == null)
                return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);

            return dbaAccess.GetBusinessTime();
        }

        /// <summary>
        /// Sets DB access first through SetUpSystemService, then the DAO factory and the
        /// back-reference to this factory. The cast goes through object because C# has no direct
        /// conversion from a class to a generic type parameter. It throws InvalidCastException at
        /// run time if this factory does not implement IServicesFactoryType.
        /// </summary>
        protected virtual void SetUpBusinessService<IServicesFactoryType>(AbstractBusinessService<IServicesFactoryType> service) where IServicesFactoryType : ISharedServicesFactory
        {
            SetUpSystemService(service);
            service.DAOFactory      = daoFactory;
            service.ServicesFactory = (IServicesFactoryType)(object)this;
        }

        /// <summary>
        /// Only DB access is assigned here, so SqlParamPrefix stays at its default '@'.
        /// </summary>
        protected virtual void SetUpSystemService<IServicesFactoryType>(AbstractSystemService<IServicesFactoryType> service) where IServicesFactoryType : ISharedServicesFactory
        {
            service.DBAccess = dbaAccess;
        }
        
    }

}
