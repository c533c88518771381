using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for LocalCatSSGroup2CatSS (implemented by LocalCatSSGroup2CatSSDAOImpl).
    /// </summary>
    public interface ILocalCatSSGroup2CatSSDAO : IGenericDAO<LocalCatSSGroup2CatSS>, System.ICloneable
    {
    }
}
