using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for DictionaryValue2DictionaryValue (implemented by DictionaryValue2DictionaryValueDAOImpl).
    /// </summary>
    public interface IDictionaryValue2DictionaryValueDAO : IGenericDAO<DictionaryValue2DictionaryValue>, System.ICloneable
    {
    }
}
