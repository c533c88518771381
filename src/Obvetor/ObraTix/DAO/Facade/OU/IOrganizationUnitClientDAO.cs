/*
 * DAO contract for OrganizationUnitClient that reads three single detail objects for a client:
 * integration, PSP and API access.
 */
using System;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for IOrganizationUnitClient
    /// </summary>
    public interface IOrganizationUnitClientDAO : IGenericDAO<OrganizationUnitClient>, System.ICloneable
    {
        /// <summary>
        /// Reads the OrganizationUnitIntegrationClient of the given client.
        /// </summary>
        OrganizationUnitIntegrationClient GetIntegrationClient(OrganizationUnitClient organizationUnitClient);
        /// <summary>
        /// Reads the OrganizationUnitPspClient of the given client.
        /// </summary>
        OrganizationUnitPspClient GetPspClient(OrganizationUnitClient organizationUnitClient);
        /// <summary>
        /// Reads the client's OrganizationUnitClientApiAccess.
        /// </summary>
        OrganizationUnitClientApiAccess GetClientApiAccess(OrganizationUnitClient organizationUnitClient);
    }
}
