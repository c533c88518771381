/*
 * Extends the generic LocalCatSSGroup DAO with a lookup of a group's links to CatSS entries.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.DAO.Facade.Dictionaries
{
    /// <summary>
    /// DAO for ILocalCatSSGroup
    /// </summary>
    public interface ILocalCatSSGroupDAO : IGenericDAO<LocalCatSSGroup>, System.ICloneable
    {
        /// <summary>
        /// Lists the LocalCatSSGroup2CatSS link objects of the given group.
        /// </summary>
        List<LocalCatSSGroup2CatSS> GetGroup2CatSSList(LocalCatSSGroup localCatSSGroup);
    }
}
