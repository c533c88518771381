using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for SimpleDictionary (implemented by SimpleDictionaryDAOImpl).
    /// </summary>
    public interface ISimpleDictionaryDAO : IGenericDAO<SimpleDictionary>, System.ICloneable
    {
    }
}
