using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for ADMLocalCoordinates (implemented by ADMLocalCoordinatesDAOImpl).
    /// </summary>
    public interface IADMLocalCoordinatesDAO : IGenericDAO<ADMLocalCoordinates>, System.ICloneable
    {
    }
}
