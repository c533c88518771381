/*
 * Generic DAO for simple dictionary values, typed on AbstractSimpleDictionaryValue so it accepts
 * any subclass of it.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// Also requires ICloneable, so implementations must supply Clone.
    /// </summary>
    public interface ISimpleDictionaryValueDAO : IGenericDAO<AbstractSimpleDictionaryValue>, System.ICloneable
	{
        /// <summary>
        /// Lists DictionaryValue2DictionaryValue link objects for the given value.
        /// </summary>
        List<DictionaryValue2DictionaryValue> GetDictionaryValue2DictionaryValueList(AbstractSimpleDictionaryValue dictionaryValue);
	}
}
