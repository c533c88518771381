/*
 * DAO contract for OrganizationUnitAddress that adds two DeleteWithContactObject overloads, one
 * standalone and one inside a caller's transaction.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for IOrganizationUnitAddress
    /// </summary>
    public interface IOrganizationUnitAddressDAO : IGenericDAO<OrganizationUnitAddress>, System.ICloneable
    {
        /// <summary>
        /// Runs without a caller-supplied transaction and reports the outcome as a bool.
        /// </summary>
        bool DeleteWithContactObject(OrganizationUnitAddress o);
        /// <summary>
        /// Takes an open IDbTransaction so the delete commits or rolls back with the caller's other
        /// work.
        /// </summary>
        bool DeleteWithContactObject(OrganizationUnitAddress o, IDbTransaction transaction);
    }
}
