/*
 * Builds business services over a database access object and a DAO factory, adding the maps
 * service to what the shared factory already supplies.
 */
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Implementation;


namespace Obvetor.ObraTix.Services.Factory
{
  public class ServiceFactoryImpl : SharedServiceFactoryImpl, IServicesFactory
  {
    public ServiceFactoryImpl(IGenericDBAccess dbaAccess, IDAOFactory daoFactory) : base(dbaAccess, daoFactory)
    {
    }

    #region IMapsService Members

    public virtual IMapsService GetMapsService()
    {
      MapsServiceImpl service = new MapsServiceImpl();
      // Each call returns a new instance, which the base factory sets up before the caller
      // receives it.
      this.SetUpBusinessService(service);
      return service;
    }

    #endregion
  }
}
