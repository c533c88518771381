using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for CatBT2CatSISParam (implemented by CatBT2CatSISParamDAOImpl).
    /// </summary>
    public interface ICatBT2CatSISParamDAO : IGenericDAO<CatBT2CatSISParam>, System.ICloneable
    {
    }
}
