/*
 * DAO contract for one MWDDispatchGroupsEntry, the level below MWDDispatchGroups, with a read of
 * its parameter list.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// Interfejs DAO dla encji IMWDDispatchGroupsEntry.
    /// </summary>
    public interface IMWDDispatchGroupsEntryDAO : IGenericDAO<MWDDispatchGroupsEntry>, System.ICloneable
    {
        /// <summary>
        /// Returns the MWDDispatchGroupsEntryParams list of the given entry.
        /// </summary>
        List<MWDDispatchGroupsEntryParams> GetMwdDispatchGroupsEntryParams(MWDDispatchGroupsEntry mwdDispatchGroupsEntry);
    }
}
