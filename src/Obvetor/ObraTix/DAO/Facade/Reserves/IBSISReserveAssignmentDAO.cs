/*
 * DAO contract for BSISReserveAssignment, adding a read of the status tied to one assignment.
 */
using System;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Facade.Reserves
{
    /// <summary>
    /// DAO for IBSISReserveAssignment
    /// </summary>
    public interface IBSISReserveAssignmentDAO : IGenericDAO<BSISReserveAssignment>, System.ICloneable
    {
        /// <summary>
        /// Returns a single BSISReserveStatus, not a list.
        /// </summary>
        BSISReserveStatus GetBsisReserveStatus(BSISReserveAssignment bsisReserveAssignment);
    }
}
