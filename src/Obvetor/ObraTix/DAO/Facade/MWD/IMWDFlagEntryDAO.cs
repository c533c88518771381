/*
 * DAO contract for MWDFlagEntry that extends the generic operations with a read of the entry's
 * parameters.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// Interfejs DAO dla encji IMWDFlagEntry.
    /// </summary>
    public interface IMWDFlagEntryDAO : IGenericDAO<MWDFlagEntry>, System.ICloneable
    {
        /// <summary>
        /// Returns the MWDFlagEntryParams list of the given flag entry.
        /// </summary>
        List<MWDFlagEntryParams> GetFlagEntryParams(MWDFlagEntry mwdFlagEntry);
    }
}
