using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
  /// <summary>
  /// DAO of one kind of BSIS element: the common BSIS element members together with the generic
  /// reads and writes of that kind.
  /// </summary>
  public interface IBSISGenericDAO<EntityType> : IBSISBaseDAO, IGenericDAO<EntityType> where EntityType : BSISElement
  {
  }
}
