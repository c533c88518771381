/*
 * DAO contract for MWDDispatchGroups that adds a read of a group's MWDDispatchGroupsEntry list.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.MWD;

namespace Obvetor.ObraTix.DAO.Facade.MWD
{
    /// <summary>
    /// Interfejs DAO dla encji IMWDDispatchGroups.
    /// </summary>
    public interface IMWDDispatchGroupsDAO : IGenericDAO<Model.Entities.MWD.MWDDispatchGroups>, System.ICloneable
	{
        /// <summary>
        /// Entries are read per group, and each entry's parameters come from
        /// IMWDDispatchGroupsEntryDAO.
        /// </summary>
        List<MWDDispatchGroupsEntry> GetMwdDispatchGroupsEntry(MWDDispatchGroups mwdDispatchGroups);
	}
}
