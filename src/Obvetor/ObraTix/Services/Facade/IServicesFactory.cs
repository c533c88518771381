/*
 * Extends the shared and base service factories with one more business service, the maps service.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.DAO.Facade;

namespace Obvetor.ObraTix.Services.Facade
{
  public interface IServicesFactory : ISharedServicesFactory, IBaseServicesFactory
  {
    #region Business Services

    IMapsService GetMapsService();

    #endregion
  }
}
