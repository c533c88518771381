/*
 * Extends the generic Reserve DAO with reads around one reserve, returning either link records or
 * resolved OrganizationUnit and BSISElement objects.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Facade.Reserves
{
    /// <summary>
    /// DAO for IReserve
    /// </summary>
    public interface IReserveDAO : IGenericDAO<Reserve>, System.ICloneable
    {
        /// <summary>
        /// Returns ReserveVisibility link records; IOrganizationUnitDAO.GetReserveVisibilityList
        /// reads the same type from the unit side.
        /// </summary>
        List<ReserveVisibility> GetReserveVisibilityList(Reserve reserve);
        List<ReserveFormDirection> GetReserveFormDirectionList(Reserve reserve);
        List<BSISReserveAssignment> GetBsisReserveAssignmentList(Reserve reserve);
        /// <summary>
        /// Returns OrganizationUnit objects, whereas GetInheritedVisibleOUList is a separate read.
        /// </summary>
        List<Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit> GetVisibleOUList(Reserve reserve);
        List<Obvetor.ObraTix.Model.Entities.BSIS.BSISElement> GetBsisElementList(Reserve reserve);
        /// <summary>
        /// Single status object for the reserve.
        /// </summary>
        ReserveStatus GetReserveStatus(Reserve reserve);
        List<Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit> GetInheritedVisibleOUList(Reserve reserve);
    }
}
